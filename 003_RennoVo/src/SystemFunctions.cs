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
        /// A size in bytes as text with its unit (B, KB, MB, GB).
        /// </summary>
        public static string FileSizeFormatted(long _bytes)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = _bytes;
            int unit = 0;
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return (unit == 0 ? size.ToString("0") : size.ToString("0.##")) + " " + units[unit];
        }
    }
}
