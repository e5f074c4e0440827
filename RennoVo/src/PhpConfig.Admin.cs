using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// A site configuration as the administration sets it up: the site's host, whether it is the
    /// server's root site or a new one, its installer and its privacy settings.
    /// </summary>
    public partial class PhpConfig
    {
        private List<EmailOutgoingServer> m_OutgoingServers = new List<EmailOutgoingServer>();

        public string Host { get; set; }

        public bool Root { get; set; }

        /// <summary>
        /// A site added in the administration that the server does not hold yet.
        /// </summary>
        public bool NewSite { get; set; }

        /// <summary>
        /// The administrator who installed the site, and the MD5 of the password.
        /// </summary>
        public string Installer { get; set; }

        public string InstallerPassword { get; set; }

        // a field of Import's names, which the server's databasevalidated sets
        private bool m_DatabaseValidated;
        public bool DatabaseValidated
        {
            get { return m_DatabaseValidated; }
            set { m_DatabaseValidated = value; }
        }

        /// <summary>
        /// Days the tracking cookie lives; 0 sets none.
        /// </summary>
        public int CookieLifetime { get; set; }

        public bool RespectDNT { get; set; }

        public bool ShowDefaultStartpage { get; set; }

        /// <summary>
        /// The addresses of the site's logo and header images on the server.
        /// </summary>
        public string CarrierLogoUrl { get; set; }

        public string CarrierHeader { get; set; }

        public List<EmailOutgoingServer> OutgoingServers
        {
            get { return m_OutgoingServers; }
            set { m_OutgoingServers = value; }
        }

        /// <summary>
        /// Takes the site's mail accounts as the server lists them in its site node (email nodes:
        /// id, kind out or in, email, host, port, user, password).
        /// </summary>
        public void ImportEmailAccounts(XmlNode _site)
        {
            foreach (XmlNode node in _site.SelectNodes("email"))
            {
                EmailServer mail = node.Attributes["kind"].Value == "in" ? (EmailServer)new EmailIncomingServer() : new EmailOutgoingServer();
                mail.Id = node.Attributes["id"].Value;
                mail.Email = node.Attributes["email"].Value;
                mail.Host = node.Attributes["host"].Value;
                mail.Port = int.Parse(node.Attributes["port"].Value);
                mail.User = node.Attributes["user"].Value;
                mail.Password = node.Attributes["password"].Value;
                if (mail is EmailIncomingServer)
                    IncomingServers.Add((EmailIncomingServer)mail);
                else
                    OutgoingServers.Add((EmailOutgoingServer)mail);
            }
        }

        /// <summary>
        /// True when the profile's address names this site's host.
        /// </summary>
        public bool WebsiteMatchesProfile(Server _server)
        {
            return _server.HTTPUri != null && string.Equals(_server.HTTPUri.Host, Host, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Host) ? SiteName : Host;
        }
    }
}
