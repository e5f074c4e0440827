using System;
using System.IO;

namespace RennoVo
{
    /// <summary>
    /// The server administration's process-wide state: its settings with the kept server logons,
    /// the administrator logged on through the wizard and the watcher of the profiles file.
    /// </summary>
    public static class GlobalClass
    {
        private static AdminConfiguration m_Config = new AdminConfiguration();
        private static ServerResourceWatcher m_ServerResourceWatcher;

        public static AdminConfiguration Config
        {
            get { return m_Config; }
            set { m_Config = value; }
        }

        public static User CurrentUser { get; set; }

        public static bool Debug { get; set; }

        /// <summary>
        /// The separator between a host and its port or its root host in a server address.
        /// </summary>
        public static string UrlSeperator
        {
            get { return ":"; }
        }

        public static ServerResourceWatcher ServerResourceWatcher
        {
            get
            {
                if (m_ServerResourceWatcher == null)
                    m_ServerResourceWatcher = new ServerResourceWatcher(new FileInfo(ApplicationBaseClass.PersonalFolder + @"\serverprofiles.dat"));
                return m_ServerResourceWatcher;
            }
        }

        /// <summary>
        /// Reads the settings the administration keeps: the server profiles, and the kept logons.
        /// </summary>
        public static void BuildConfig(bool _reloadConfig, bool _reloadServers, bool _reloadLogons)
        {
            if (_reloadConfig)
                m_Config = new AdminConfiguration();
            if (_reloadServers)
            {
                ApplicationBaseClass.Servers.Clear();
                ApplicationBaseClass.LoadServerProfiles();
            }
            if (_reloadLogons)
                m_Config.ServerLogons.Import(Path.Combine(ApplicationBaseClass.PersonalFolder, PropertyCore.FILENAME_SERVER_CREDENTIALS_FILE));
        }
    }
}
