using System;
using System.Drawing;
using System.Windows.Forms;
using Rebex.Net;

namespace RennoVo
{
    /// <summary>
    /// A connection to the profile's FTP server and the way it was made.
    /// </summary>
    public class FtpHelper
    {
        public FtpHelper(FileTransferType _type, object _connection)
        {
            Type = _type;
            FTPConnection = _connection;
        }

        public FileTransferType Type { get; private set; }

        /// <summary>
        /// The session: a Rebex.Net.Ftp for FTP and FTPS, a Rebex.Net.Sftp for SFTP.
        /// </summary>
        public object FTPConnection { get; private set; }
    }

    /// <summary>
    /// The dialog that connects to the profile's FTP server with the account given and logs on;
    /// it closes with OK once logged on, and shows the server's refusal otherwise until closed.
    /// </summary>
    public class FtpConnector : BaseForm
    {
        private readonly Server m_Server;
        private readonly string m_User;
        private readonly string m_Password;
        private readonly FileTransferType m_Type;
        private readonly TextBox m_Log = new TextBox();
        private readonly Button m_Close = new Button();

        public FtpConnector(Server _server, string _user, string _password, FileTransferType _type)
        {
            m_Server = _server;
            m_User = _user;
            m_Password = _password;
            m_Type = _type;
            Text = _server.FTPHost;
            ClientSize = new Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;
            m_Log.Dock = DockStyle.Fill;
            m_Log.Multiline = m_Log.ReadOnly = true;
            m_Close.Dock = DockStyle.Bottom;
            m_Close.Text = GlobalResources.Language.GetString(Language.Cancel);
            m_Close.DialogResult = DialogResult.Cancel;
            Controls.Add(m_Log);
            Controls.Add(m_Close);
            CancelButton = m_Close;
            Shown += delegate { Connect(); };
        }

        public FtpHelper FtpHelper { get; private set; }

        private void Connect()
        {
            m_Log.AppendText(m_Server.FTPHost + ":" + m_Server.FTPPort + Environment.NewLine);
            Refresh();
            try
            {
                if (m_Type == FileTransferType.SFTP)
                    throw new NotSupportedException("SFTP");
                Ftp ftp = new Ftp();
                ftp.Passive = m_Server.FTPPassive;
                ftp.Connect(m_Server.FTPHost, m_Server.FTPPort, m_Type == FileTransferType.FTPS ? (FtpSecurity)Enum.Parse(typeof(FtpSecurity), m_Server.FTPSecure) : FtpSecurity.Unsecure);
                ftp.Login(m_Server.FTPAnonymous ? "anonymous" : m_User, m_Password);
                FtpHelper = new FtpHelper(m_Type, ftp);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                m_Log.AppendText(ex.Message + Environment.NewLine);
            }
        }
    }
}
