using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Calls on the operating system the programs share.
    /// </summary>
    public static class SystemFunctions
    {
        /// <summary>
        /// Opens the mail program with a new mail to the address, its subject and body (_encode:
        /// URL-encoded as a mailto link needs them).
        /// </summary>
        public static void PrepareEmail(string _email, string _subject, string _body, bool _encode)
        {
            OpenWebsite("mailto:" + _email + "?subject=" + (_encode ? Uri.EscapeDataString(_subject ?? string.Empty) : _subject) + "&body=" + (_encode ? Uri.EscapeDataString(_body ?? string.Empty) : _body));
        }

        /// <summary>
        /// Opens a web address in the system's browser; an address without scheme gets http://.
        /// </summary>
        public static void OpenWebsite(string _url)
        {
            if (string.IsNullOrEmpty(_url))
                return;
            string url = _url.Trim();
            if (url.IndexOf("://", StringComparison.Ordinal) < 0 && !url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
                url = "http://" + url;
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                // No program opens the address here: told, as the error report (which ends the
                // program) is for errors.
                MessageBox.Show(url + Environment.NewLine + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes a file with the given text, replacing one that is there.
        /// </summary>
        public static void CreateFile(string _content, string _path, Encoding _encoding)
        {
            File.WriteAllText(_path, _content ?? string.Empty, _encoding);
        }

        /// <summary>
        /// Appends a line with the time and the text to a log file, when logging is on.
        /// </summary>
        public static void Logit(string _text, FileInfo _file, bool _log)
        {
            if (_log)
                File.AppendAllText(_file.FullName, DateTime.Now.ToString("s") + " " + _text + Environment.NewLine);
        }

        /// <summary>
        /// The hardware address of the first network interface that has one, as hex digits.
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
            {
                string address = network.GetPhysicalAddress().ToString();
                if (address.Length > 0 && address.Any(c => c != '0'))
                    return address;
            }
            return string.Empty;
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
