using System.Collections.Generic;

namespace RennoVo
{
    /// <summary>
    /// The server configuration dialog's start: the profile and administrator it works with, the
    /// state of its premium options, and what it leaves to the wizard.
    /// </summary>
    public partial class ServerConfiguration : BaseForm
    {
        private readonly bool m_NewSite;
        private readonly bool m_Root;
        private bool _configurationSaved;
        private bool _useBacklinks;
        private bool IsInitialized;
        private bool NblActive;
        private bool NglActive;
        private bool StrActive;
        private bool ConfirmDisable;
        private System.Drawing.Image HeaderImagePath;
        private string BackgroundImagePath;
        private readonly List<string> RemovedEmailServerIds = new List<string>();
        private readonly PremiumSettings CspSettings = new PremiumSettings();
        private readonly PremiumSettings NblSettings = new PremiumSettings();
        private readonly PremiumSettings NglSettings = new PremiumSettings();
        private readonly PremiumSettings StrSettings = new PremiumSettings();

        public ServerConfiguration(Server _server, string _username, string _password, bool _newSite, bool _root)
        {
            CurrentServer = _server;
            ServerLoginName = _username;
            ServerLoginPassword = _password;
            m_NewSite = _newSite;
            m_Root = _root;
            InitializeComponent();
            Text = _server.Id;
            sqlControl.Server = _server;
            sqlControl.UserId = _username;
            sqlControl.UserPass = _password;
            PopulateSiteSettings();
        }

        /// <summary>
        /// The profile the dialog works on; the wizard takes it back after a change.
        /// </summary>
        public static Server CurrentServer { get; private set; }

        /// <summary>
        /// The administrator the dialog's posts log on as.
        /// </summary>
        private string ServerLoginName { get; set; }

        private string ServerLoginPassword { get; set; }

        /// <summary>
        /// True once the dialog has sent the server a changed configuration.
        /// </summary>
        public bool ConfigurationChanged
        {
            get { return _configurationSaved; }
        }

        /// <summary>
        /// Brings the premium options' settings dialogs in line with the options' states.
        /// </summary>
        private void PremiumSync()
        {
            CspSettings.IsActivated = IsInitialized;
            NblSettings.IsActivated = NblActive;
            NglSettings.IsActivated = NglActive;
            StrSettings.IsActivated = StrActive;
        }
    }
}
