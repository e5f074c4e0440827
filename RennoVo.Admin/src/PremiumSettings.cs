using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The settings dialog of a premium option in the server configuration (custom start pages,
    /// backlink, geo tracking, calls): usable once the option is activated.
    /// </summary>
    public class PremiumSettings : AdminDialog
    {
        private readonly CheckBox m_LinkVisible;
        private readonly TextBox m_Url;
        private readonly TextBox m_Title;

        public PremiumSettings()
        {
            m_LinkVisible = AddField("Link", new CheckBox());
            m_Url = AddField("URL", new TextBox());
            m_Title = AddField("Title", new TextBox());
        }

        /// <summary>
        /// Whether the option is activated; the dialog's fields are usable only then.
        /// </summary>
        public bool IsActivated
        {
            get { return Fields.Enabled; }
            set { Fields.Enabled = value; }
        }

        public Server Server { get; set; }
        public bool LinkVisible { get { return m_LinkVisible.Checked; } set { m_LinkVisible.Checked = value; } }
        public string URL { get { return m_Url.Text; } set { m_Url.Text = value; } }
        public string Title { get { return m_Title.Text; } set { m_Title.Text = value; } }
    }
}
