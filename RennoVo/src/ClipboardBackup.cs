using System;
using System.Windows.Forms;
using SWF = System.Windows.Forms;
using SD = System.Drawing;
using SDI = System.Drawing.Imaging;

namespace RennoVo
{
    /// <summary>
    /// Wraps the state of the Windows Clipboard for further processing 
    /// and restores it to the clipboard when Restore is called.
    /// </summary>
    public class ClipboardBackup
    {
        /// <summary>
        /// Text, data and image are kept in separate slots so that each clipboard format can be
        /// held independently of the others.
        /// </summary>
        private Object m_ClipboardText = null;
        private Object m_ClipboardData = null;
        private Object m_ClipboardImage = null;

        /// <summary>
        /// NoInlining stops the JIT from merging this constructor into its callers, so it always
        /// runs as its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClipboardBackup()
        {
        }

        /// <summary>
        /// Save current clipboard data. 
        /// Data is not available via properties of this object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Save()
        {
        }

        /// <summary>
        /// Restores formerly saved data into clipboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Restore()
        {
        }
    }
}
