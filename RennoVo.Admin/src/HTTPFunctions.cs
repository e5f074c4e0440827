using System;

namespace RennoVo
{
    /// <summary>
    /// Helpers for the server addresses and folders the wizard is given.
    /// </summary>
    public static class HTTPFunctions
    {
        /// <summary>
        /// The user state of a post whose answer is only looked at, not kept.
        /// </summary>
        public const string INIT_TRASH = "init_trash";

        /// <summary>
        /// A host with its path as typed, without a scheme; with _trailingSlash it ends in "/".
        /// </summary>
        public static string ValidateHost(string _host, bool _trailingSlash)
        {
            string host = _host.Trim();
            int scheme = host.IndexOf("://", StringComparison.Ordinal);
            if (scheme != -1)
                host = host.Substring(scheme + 3);
            if (_trailingSlash && !host.EndsWith("/"))
                host += "/";
            return host;
        }

        /// <summary>
        /// A folder on the server as a path from the FTP root: starting and ending in "/".
        /// </summary>
        public static string ValidateFolder(string _folder)
        {
            string folder = _folder.Trim().Replace('\\', '/').Trim('/');
            return folder.Length == 0 ? "/" : "/" + folder + "/";
        }
    }
}
