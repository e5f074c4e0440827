// Stand-in for Rebex FTP/SSL and Rebex SFTP (Rebex.Net namespace, a paid library that is not
// served here). It holds only the members the tree calls; the transfers themselves are to be
// handed on to System.Net.FtpWebRequest.
using System;

namespace Rebex.Net
{
    /// <summary>
    /// Proxy kinds for an FTP connection; Server stores both its FTP and its HTTP proxy kind as
    /// this type.
    /// </summary>
    public enum FtpProxyType
    {
        None
    }

    /// <summary>
    /// How a file is transferred.
    /// </summary>
    public enum FtpTransferType
    {
        Binary
    }

    /// <summary>
    /// FTP security modes; Server.FTPSecure holds one of these names as text.
    /// </summary>
    public enum FtpSecurity
    {
        Unsecure,
        Explicit,
        Implicit
    }

    /// <summary>
    /// Connection state of an Ftp session.
    /// </summary>
    public enum FtpState
    {
        Disconnected,
        Authenticated
    }

    /// <summary>
    /// Connection state of an Sftp session.
    /// </summary>
    public enum SftpState
    {
        Disconnected,
        Connected
    }

    /// <summary>
    /// One reply of the FTP server: its three-digit code and its text.
    /// </summary>
    public class FtpResponse
    {
        private int m_Code;
        private string m_Description;

        public FtpResponse(int _code, string _description)
        {
            m_Code = _code;
            m_Description = _description;
        }

        public int Code
        {
            get { return m_Code; }
        }
    }

    /// <summary>
    /// An FTP failure; Status is the FTP reply code, or 0 when none was received.
    /// </summary>
    public class FtpException : Exception
    {
        private int m_Status;

        public FtpException(string _message, int _status) : base(_message)
        {
            m_Status = _status;
        }

        public int Status
        {
            get { return m_Status; }
        }
    }

    /// <summary>
    /// An FTP or FTPS session. It starts disconnected.
    /// </summary>
    public class Ftp
    {
        private FtpState m_State = FtpState.Disconnected;

        public FtpState State
        {
            get { return m_State; }
        }
    }

    /// <summary>
    /// An SFTP session. It starts disconnected.
    /// </summary>
    public class Sftp
    {
        private SftpState m_State = SftpState.Disconnected;

        public SftpState State
        {
            get { return m_State; }
        }
    }
}
