using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Chooses the header and background images of a server's chat pages.
    /// </summary>
    public class HTMLSettings : AdminDialog
    {
        private readonly TextBox m_Header;
        private readonly TextBox m_Background;

        public HTMLSettings(Server _server)
        {
            SelectedServer = _server;
            m_Header = AddField("Header", new TextBox());
            m_Background = AddField("Background", new TextBox());
        }

        public Server SelectedServer { get; private set; }
        /// <summary>
        /// The header (carrier logo) image from the chosen file, or none.
        /// </summary>
        public Image HeaderImageFile
        {
            get { return File.Exists(m_Header.Text.Trim()) ? Image.FromFile(m_Header.Text.Trim()) : null; }
        }
        public string BackgroundImageFile { get { return m_Background.Text.Trim(); } }
    }
}
