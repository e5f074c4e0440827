// Stand-in for TX Text Control (TXTextControl namespace, a paid rich-text editor that is not
// served here). It holds only the members the tree calls, on a Windows Forms RichTextBox.
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>
    /// The rich-text editing control: a RichTextBox with the spell-checking switch.
    /// </summary>
    public class TextControl : RichTextBox
    {
        private bool m_IsSpellCheckingEnabled;

        /// <summary>
        /// Whether misspelled words are marked while typing. The stand-in keeps the setting; it
        /// has no dictionary to check against.
        /// </summary>
        public bool IsSpellCheckingEnabled
        {
            get { return m_IsSpellCheckingEnabled; }
            set { m_IsSpellCheckingEnabled = value; }
        }
    }
}
