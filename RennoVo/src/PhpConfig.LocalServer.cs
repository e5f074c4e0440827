using System;
using System.Globalization;

namespace RennoVo
{
    public partial class PhpConfig
    {
        /// <summary>
        /// The settings that have a fixed start: SMTP on its standard port 25, no logos, and the
        /// first call distribution and offline message handling. Texts start empty through their
        /// getters.
        /// </summary>
        public void ApplyDefaultSettings()
        {
            m_SMTPServerPort = 25;
            m_CarrierLogo = null;
            m_InvitationLogo = null;
            m_CallDistribution = CallDistribution.LoadBalancedRandom;
            m_OfflineMessageHandler = OfflineMessageHandler.Internal;
        }

        /// <summary>
        /// A byte count as PHP reads it: the plain decimal number.
        /// </summary>
        public static string BytesToString(long _bytes)
        {
            return _bytes.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The web address of the current server, which this configuration is written for.
        /// </summary>
        private static Uri LocalServerUri
        {
            get { return ApplicationBaseClass.CurrentServer.HTTPUri; }
        }

        private LocalServerType LocalServerType
        {
            get { return LocalServerUri.Scheme == Uri.UriSchemeHttps ? LocalServerType.HTTPS : LocalServerType.HTTP; }
        }

        private string LocalServerHost
        {
            get { return LocalServerUri.Host; }
        }

        /// <summary>
        /// The folder part of the address without its closing slash, e.g. "/livechat".
        /// </summary>
        private string LocalServerPath
        {
            get { return LocalServerUri.AbsolutePath.TrimEnd('/'); }
        }

        private int LocalServerPort
        {
            get { return LocalServerUri.Port; }
        }

        /// <summary>
        /// The sender of mails that take no reply: noreply at the server's host.
        /// </summary>
        private string MailAddressAsNoReply
        {
            get { return "noreply@" + LocalServerHost; }
        }
    }

    /// <summary>
    /// The protocol of the server address that PhpConfig writes links for.
    /// </summary>
    public enum LocalServerType : int
    {
        HTTP, HTTPS
    }
}
