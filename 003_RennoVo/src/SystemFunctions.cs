using System;
using System.Diagnostics;

namespace RennoVo
{
    /// <summary>
    /// Calls on the operating system the programs share.
    /// </summary>
    public static class SystemFunctions
    {
        /// <summary>
        /// Opens a web address in the system's browser; an address without scheme gets http://.
        /// </summary>
        public static void OpenWebsite(string _url)
        {
            if (string.IsNullOrEmpty(_url))
                return;
            string url = _url.Trim();
            if (url.IndexOf("://", StringComparison.Ordinal) < 0 && !url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                url = "http://" + url;
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, false, url);
            }
        }
    }
}
