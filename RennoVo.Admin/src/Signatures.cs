using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The operator's signature, as EditUser's signature page edits it.
    /// </summary>
    public class Signatures : UserControl
    {
        private readonly TextBox m_Text = new TextBox();

        public Signatures()
        {
            m_Text.Multiline = true;
            m_Text.Dock = DockStyle.Fill;
            Controls.Add(m_Text);
            Height = 120;
        }

        public string Signature
        {
            get { return m_Text.Text; }
            set { m_Text.Text = value; }
        }
    }
}
