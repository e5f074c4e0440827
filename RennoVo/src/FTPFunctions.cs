/*
 * Static helpers linking a proxy group box and file names to Rebex FTP settings. Each one returns
 * its first argument or a fixed enum value and reads nothing else.
 */
using Rebex.Net;
using System.Windows.Forms;

namespace RennoVo
{
    public static class FTPFunctions
    {
        public static GroupBox SetProxyType(GroupBox _proxyGroupBox, FtpProxyType type)
        {
            return _proxyGroupBox;
        }

        public static FtpProxyType GetProxyType(GroupBox _proxyGroupBox)
        {
            return FtpProxyType.None;
        }

        /// <summary>
        /// Gives Binary for any file name and extension list.
        /// </summary>
        public static FtpTransferType GetTransferType(string _filename, string _extAscii)
        {
            return FtpTransferType.Binary;
        }
    }
}
