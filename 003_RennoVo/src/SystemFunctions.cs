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

        /// <summary>
        /// Opens a new e-mail in the system's mail program (its mailto handler); with _escape the
        /// subject and text are escaped for the address.
        /// </summary>
        public static void PrepareEmail(string _email, string _subject, string _body, bool _escape)
        {
            string subject = _subject ?? string.Empty;
            string body = _body ?? string.Empty;
            if (_escape)
            {
                subject = Uri.EscapeDataString(subject);
                body = Uri.EscapeDataString(body);
            }
            try
            {
                Process.Start("mailto:" + _email + "?subject=" + subject + "&body=" + body);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, false, _email);
            }
        }
    }
}
