using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Asks for a file extension that visitors may not upload.
    /// </summary>
    public class AddExtension : AdminDialog
    {
        private readonly TextBox m_Extension;

        public AddExtension()
        {
            m_Extension = AddField("Extension", new TextBox());
        }

        public string Extension
        {
            get { return m_Extension.Text.Trim().TrimStart('.').ToLowerInvariant(); }
        }
    }
}
