namespace RennoVo
{
    /// <summary>
    /// The server configuration dialog's start: the profile and administrator it works with,
    /// and what it leaves to the wizard.
    /// </summary>
    public partial class ServerConfiguration : BaseForm
    {
        private readonly string m_Username;
        private readonly string m_Password;
        private readonly bool m_NewSite;
        private readonly bool m_Root;

        public ServerConfiguration(Server _server, string _username, string _password, bool _newSite, bool _root)
        {
            CurrentServer = _server;
            m_Username = _username;
            m_Password = _password;
            m_NewSite = _newSite;
            m_Root = _root;
        }

        /// <summary>
        /// The profile the dialog works on; the wizard takes it back after a change.
        /// </summary>
        public static Server CurrentServer { get; private set; }

        /// <summary>
        /// True once the dialog has sent the server a changed configuration.
        /// </summary>
        public bool ConfigurationChanged { get; private set; }
    }
}
