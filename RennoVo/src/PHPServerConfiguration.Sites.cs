using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// A server serves one site configuration, or several (one of them the root).
    /// </summary>
    public enum ServerType { SingleConfig, MultiConfig }

    public partial class PHPServerConfiguration
    {
        private ServerType m_ServerType;
        private Dictionary<string, IPremiumOption> m_Licenses = new Dictionary<string, IPremiumOption>();
        private Dictionary<PremiumOptionType, IPremiumOption> m_PremiumOptions = new Dictionary<PremiumOptionType, IPremiumOption>();

        public PHPServerConfiguration()
        {
        }

        /// <summary>
        /// The configuration of a server whose files are in the given folder: its root site with
        /// the default settings.
        /// </summary>
        public PHPServerConfiguration(string _folder)
        {
            Add(string.Empty, GetSiteConfiguration());
        }

        /// <summary>
        /// The configuration the server sent: one site configuration a site element (with its mail
        /// accounts), by host.
        /// </summary>
        public PHPServerConfiguration(XmlNode _configuration, Server _server)
        {
            foreach (XmlNode site in _configuration.SelectNodes("site"))
            {
                PhpConfig config = new PhpConfig(site);
                config.ImportEmailAccounts(site);
                config.Root = Count == 0;
                if (string.IsNullOrEmpty(config.Host))
                    config.Host = _server.HTTPUri != null ? _server.HTTPUri.Host : string.Empty;
                if (string.IsNullOrEmpty(ServerID))
                    ServerID = config.ServerID;
                this[config.Host.ToLowerInvariant()] = config;
            }
        }

        /// <summary>
        /// The server's id, which its licences and trials are bound to.
        /// </summary>
        public string ServerID { get; set; }

        public ServerType ServerType
        {
            get { return Count > 1 ? ServerType.MultiConfig : m_ServerType; }
            set { m_ServerType = value; }
        }

        public Dictionary<string, IPremiumOption> Licenses
        {
            get { return m_Licenses; }
            set { m_Licenses = value; }
        }

        public Dictionary<PremiumOptionType, IPremiumOption> PremiumOptions
        {
            get { return m_PremiumOptions; }
            set { m_PremiumOptions = value; }
        }

        /// <summary>
        /// The number of sites added that the server does not hold yet.
        /// </summary>
        public int NewConfigs()
        {
            int count = 0;
            foreach (PhpConfig config in Values)
                if (config.NewSite)
                    count++;
            return count;
        }

        /// <summary>
        /// The root site's configuration; null when there is none.
        /// </summary>
        public PhpConfig GetRootConfiguration()
        {
            foreach (PhpConfig config in Values)
                if (config.Root)
                    return config;
            return null;
        }

        /// <summary>
        /// The site configuration the server is set up with: its root site's, or for a server that
        /// holds none yet a new one with the default settings.
        /// </summary>
        public PhpConfig GetSiteConfiguration()
        {
            PhpConfig root = GetRootConfiguration();
            if (root != null)
                return root;
            root = new PhpConfig();
            root.ApplyDefaultSettings();
            root.Root = true;
            return root;
        }

        /// <summary>
        /// The configuration file the server reads, for the given site.
        /// </summary>
        public string GetPHP(bool _base64, PhpConfig _site, string _siteId)
        {
            return _site.CreatePHP(_base64);
        }
    }
}
