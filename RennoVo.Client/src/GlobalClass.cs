using System;
using System.IO;
using System.Web;

namespace RennoVo
{
    /// <summary>
    /// The operator client's process-wide state: its settings, the logged on operator, the logon
    /// state and the main window.
    /// </summary>
    public static class GlobalClass
    {
        private const string m_ConfigFileName = "client.config";

        private static ClientConfiguration m_Config = new ClientConfiguration();
        private static CountryList m_Countries;
        private static User m_CurrentUser;
        private static LogonStatus m_Status = LogonStatus.Ready;
        private static MainForm m_MainWindow;
        private static bool m_Debug;
        private static bool m_ActivePlaySoundVisitor;

        public static ClientConfiguration Config
        {
            get { return m_Config; }
            set { m_Config = value; }
        }

        /// <summary>
        /// The file the client's settings are kept in, in the personal folder.
        /// </summary>
        public static FileInfo ConfigFile
        {
            get { return new FileInfo(Path.Combine(ApplicationBaseClass.PersonalFolder, m_ConfigFileName)); }
        }

        public static CountryList Countries
        {
            get
            {
                if (m_Countries == null)
                    m_Countries = new CountryList(CountryList.StandardCountries ?? GlobalResources.ISOCountries.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true));
                return m_Countries;
            }
        }

        public static User CurrentUser
        {
            get { return m_CurrentUser; }
            set { m_CurrentUser = value; }
        }

        public static LogonStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public static MainForm MainWindow
        {
            get { return m_MainWindow; }
            set { m_MainWindow = value; }
        }

        public static bool Debug
        {
            get { return m_Debug; }
            set { m_Debug = value; }
        }

        /// <summary>
        /// Set when a new visitor asks for the visitor sound; the main window plays it and clears
        /// the flag.
        /// </summary>
        public static bool ActivePlaySoundVisitor
        {
            get { return m_ActivePlaySoundVisitor; }
            set { m_ActivePlaySoundVisitor = value; }
        }

        /// <summary>
        /// True while the operator is logged on to a server.
        /// </summary>
        public static bool IsServerBinding
        {
            get { return m_Status == LogonStatus.LoggedOn && ApplicationBaseClass.CurrentServer != null; }
        }

        /// <summary>
        /// The profile that was selected last, or null when there is none.
        /// </summary>
        public static Server LastServer
        {
            get
            {
                foreach (Server server in ApplicationBaseClass.Servers.Values)
                    if (server.Selected)
                        return server;
                return null;
            }
        }

        /// <summary>
        /// The number of custom input fields the current server's site configuration holds.
        /// </summary>
        public static int CustomFieldCount
        {
            get
            {
                if (ApplicationBaseClass.CurrentServer == null || ApplicationBaseClass.CurrentServer.PHPSiteConfiguration == null)
                    return 0;
                int count = 0;
                foreach (int i in ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.Inputs.Keys)
                    if (ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.Inputs[i].Custom)
                        count++;
                return count;
            }
        }

        /// <summary>
        /// Keeps the time of the newest offline message received, which the polls send back
        /// (DataBox.LastReception) and the messages list stores.
        /// </summary>
        public static void SetLastTicketTime(string _time)
        {
            ServerHashcodes.MessagesEndTime = _time;
        }

        /// <summary>
        /// Writes the client's settings to its file in the personal folder.
        /// </summary>
        public static void SaveConfig()
        {
            try
            {
                m_Config.Export(ConfigFile);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, m_Debug, "SaveConfig");
            }
        }
    }
}
