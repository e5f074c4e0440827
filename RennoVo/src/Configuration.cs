namespace RennoVo
{
    /// <summary>
    /// Base of the settings of both programs (ClientConfiguration, AdminConfiguration): what they
    /// share, such as the address of the product's help pages.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Callers append a page, an article number or an anchor.
        /// </summary>
        private const string m_Faq = "http://www.rennovo.example/faq/";

        public Configuration()
        {
        }

        public static string Faq
        {
            get { return m_Faq; }
        }

        /// <summary>
        /// The address of the update server the update check asks: the setting
        /// RENNOVO_UPDATE_URL (environment), else the update server stand-in on this machine.
        /// </summary>
        public static string UpdateServer
        {
            get
            {
                string url = System.Environment.GetEnvironmentVariable("RENNOVO_UPDATE_URL");
                return string.IsNullOrEmpty(url) ? "http://127.0.0.1:8120/" : url;
            }
        }

        /// <summary>
        /// The address of the maker's error report service that the error report is sent to: the
        /// setting RENNOVO_REPORT_URL (environment), else the report service stand-in on this machine.
        /// </summary>
        public static string ErrorReportServer
        {
            get
            {
                string url = System.Environment.GetEnvironmentVariable("RENNOVO_REPORT_URL");
                return string.IsNullOrEmpty(url) ? "http://127.0.0.1:8121/" : url;
            }
        }

        /// <summary>
        /// The page where premium options are bought.
        /// </summary>
        public static string PremiumWebsite
        {
            get { return "http://www.rennovo.example/premium/"; }
        }

        /// <summary>
        /// The licence server's activation interface that premium options are activated and
        /// checked at (RENNOVO_LICENCE_URL; by default the stand-in on this machine).
        /// </summary>
        public static string PremiumWebsiteInterface
        {
            get { return (System.Environment.GetEnvironmentVariable("RENNOVO_LICENCE_URL") ?? "http://127.0.0.1:8122/") + "_activation/activate.php"; }
        }
    }
}
