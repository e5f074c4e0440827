// Stand-in for Rebex FTP/SSL and Rebex SFTP (Rebex.Net namespace, a paid library that is not
// served here). It holds only the members the tree calls; the transfers are handed on to
// System.Net.FtpWebRequest, and the SITE command (file permissions), which FtpWebRequest does not
// send, goes over a control connection of its own.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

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
        private string m_Host;
        private int m_Port;
        private FtpSecurity m_Security;
        private NetworkCredential m_Credential;

        public FtpState State
        {
            get { return m_State; }
        }

        /// <summary>
        /// Data connections are opened by the client (passive mode); true unless set otherwise.
        /// </summary>
        public bool Passive { get; set; } = true;

        public void Connect(string _host, int _port, FtpSecurity _security)
        {
            m_Host = _host;
            m_Port = _port;
            m_Security = _security;
        }

        /// <summary>
        /// Logs on: the server must accept the account for a listing of its root folder.
        /// </summary>
        public void Login(string _user, string _password)
        {
            m_Credential = new NetworkCredential(_user, _password);
            Send("/", WebRequestMethods.Ftp.ListDirectory, null);
            m_State = FtpState.Authenticated;
        }

        public void CreateDirectory(string _path)
        {
            Send(_path, WebRequestMethods.Ftp.MakeDirectory, null);
        }

        public void PutFile(string _localPath, string _remotePath)
        {
            Send(_remotePath, WebRequestMethods.Ftp.UploadFile, _localPath);
        }

        /// <summary>
        /// Sends a SITE command (such as "CHMOD 755 folder") and returns the server's reply.
        /// </summary>
        public FtpResponse Site(string _command)
        {
            using (TcpClient client = new TcpClient(m_Host, m_Port))
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()))
            {
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                ReadReply(reader);
                writer.WriteLine("USER " + m_Credential.UserName);
                if (ReadReply(reader).Code == 331)
                    writer.WriteLine("PASS " + m_Credential.Password);
                else
                    writer.WriteLine("NOOP");
                FtpResponse login = ReadReply(reader);
                if (login.Code >= 400)
                    throw new FtpException("login refused", login.Code);
                writer.WriteLine("SITE " + _command);
                FtpResponse response = ReadReply(reader);
                writer.WriteLine("QUIT");
                return response;
            }
        }

        public void Disconnect()
        {
            m_State = FtpState.Disconnected;
        }

        /// <summary>
        /// One reply, its last line (a multi-line reply ends with "code text").
        /// </summary>
        private static FtpResponse ReadReply(StreamReader _reader)
        {
            string line = _reader.ReadLine();
            while (line != null && (line.Length < 4 || line[3] == '-'))
                line = _reader.ReadLine();
            if (line == null)
                throw new FtpException("connection closed", 0);
            return new FtpResponse(int.Parse(line.Substring(0, 3)), line.Substring(4));
        }

        private void Send(string _path, string _method, string _localFile)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new UriBuilder("ftp", m_Host, m_Port, _path).Uri);
            request.Method = _method;
            request.Credentials = m_Credential;
            request.UsePassive = Passive;
            request.UseBinary = true;
            request.KeepAlive = false;
            request.Proxy = null;
            request.EnableSsl = m_Security != FtpSecurity.Unsecure;
            try
            {
                if (_localFile != null)
                    using (Stream output = request.GetRequestStream())
                    using (FileStream input = File.OpenRead(_localFile))
                        input.CopyTo(output);
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                    stream.CopyTo(Stream.Null);
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                throw new FtpException(ex.Message, response == null ? 0 : (int)response.StatusCode);
            }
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
