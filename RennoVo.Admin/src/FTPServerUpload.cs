using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Rebex.Net;

namespace RennoVo
{
    /// <summary>
    /// Uploads the extracted web application from the profile's local folder into the FTP
    /// folder, on a thread of its own, reporting its progress by events; then sets the folders'
    /// permissions.
    /// </summary>
    public class FTPServerUpload
    {
        public delegate void UploadEndHandler(string _text);
        public delegate void UploadErrorHandler(Exception _error);
        public delegate void UploadAbortHandler();
        public delegate void UploadProgressHandler(int _value);
        public delegate void UploadMessageHandler(string _text);
        public delegate void UploadCHMODHandler(FtpResponse _response, string _key);

        public event UploadEndHandler onEnd;
        public event UploadErrorHandler onError;
        public event UploadAbortHandler onAbort;
        public event UploadProgressHandler onMaximumActionChange;
        public event UploadProgressHandler onMaximumStatusChange;
        public event UploadProgressHandler onProgressActionChange;
        public event UploadProgressHandler onProgressStatusChange;
        public event UploadMessageHandler onActionChange;
        public event UploadMessageHandler onStatusChange;
        public event UploadCHMODHandler onPermissionSet;
        public event UploadEndHandler onPermissionSetFinished;

        public readonly int CHMOD_EXEC_VALUE = 755;
        public readonly int CHMOD_WRITE_VALUE = 777;

        private readonly string m_User;
        private readonly string m_Password;
        private readonly Server m_Server;
        private readonly FileTransferType m_Type;
        private readonly List<string> m_Folders = new List<string>();
        private Ftp m_Ftp;

        /// <summary>
        /// The connection the wizard's FTP test made last.
        /// </summary>
        public static FtpHelper FTPHelper;

        public FTPServerUpload(string _folder, string _user, string _password, Server _server, WizardRoute _route, Form _owner, FileTransferType _type)
        {
            Folder = _folder;
            m_User = _user;
            m_Password = _password;
            m_Server = _server;
            m_Type = _type;
        }

        /// <summary>
        /// The FTP folder the web application goes into, from the FTP root: "/folder/".
        /// </summary>
        public string Folder { get; private set; }

        /// <summary>
        /// The folders uploaded inside Folder, "sub/" relative to it.
        /// </summary>
        public List<string> Folders
        {
            get { return m_Folders; }
        }

        public bool Aborted { get; private set; }

        public void StartTransmitAsync()
        {
            Thread thread = new Thread(Transmit);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Abort()
        {
            Aborted = true;
        }

        public void Close()
        {
            if (m_Ftp != null)
                m_Ftp.Disconnect();
        }

        /// <summary>
        /// Sets the permissions: the folder itself executable, the folders in it writable for the
        /// server; each reply reported under the folder's key.
        /// </summary>
        public void SetCHMOD()
        {
            Connect();
            if (onPermissionSet != null)
                onPermissionSet(m_Ftp.Site("CHMOD " + CHMOD_EXEC_VALUE + " " + Folder), Folder);
            foreach (string folder in m_Folders)
                if (onPermissionSet != null)
                    onPermissionSet(m_Ftp.Site("CHMOD " + CHMOD_WRITE_VALUE + " " + Folder + folder), folder);
            if (onPermissionSetFinished != null)
                onPermissionSetFinished(string.Empty);
        }

        private void Connect()
        {
            if (m_Type == FileTransferType.SFTP)
                throw new NotSupportedException("SFTP");
            m_Ftp = new Ftp();
            m_Ftp.Passive = m_Server.FTPPassive;
            m_Ftp.Connect(m_Server.FTPHost, m_Server.FTPPort, m_Type == FileTransferType.FTPS ? (FtpSecurity)Enum.Parse(typeof(FtpSecurity), m_Server.FTPSecure) : FtpSecurity.Unsecure);
            m_Ftp.Login(m_Server.FTPAnonymous ? "anonymous" : m_User, m_Password);
        }

        private void Transmit()
        {
            try
            {
                Connect();
                DirectoryInfo local = m_Server.LocalDirectory;
                FileInfo[] files = local.GetFiles("*", SearchOption.AllDirectories);
                if (onMaximumStatusChange != null)
                    onMaximumStatusChange(files.Length);
                if (onMaximumActionChange != null)
                    onMaximumActionChange(100);
                string path = "/";
                foreach (string part in Folder.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                    CreateFolder(path += part + "/");
                m_Folders.Clear();
                foreach (DirectoryInfo directory in local.GetDirectories("*", SearchOption.AllDirectories))
                {
                    string folder = directory.FullName.Substring(local.FullName.Length).Replace('\\', '/').Trim('/') + "/";
                    CreateFolder(Folder + folder);
                    m_Folders.Add(folder);
                }
                for (int i = 0; i < files.Length; i++)
                {
                    if (Aborted)
                    {
                        if (onAbort != null)
                            onAbort();
                        return;
                    }
                    string name = files[i].FullName.Substring(local.FullName.Length).Replace('\\', '/').Trim('/');
                    if (onActionChange != null)
                        onActionChange(name);
                    if (onProgressActionChange != null)
                        onProgressActionChange(0);
                    m_Ftp.PutFile(files[i].FullName, Folder + name);
                    if (onProgressActionChange != null)
                        onProgressActionChange(100);
                    if (onProgressStatusChange != null)
                        onProgressStatusChange(i + 1);
                }
                if (onStatusChange != null)
                    onStatusChange(m_Server.FTPHost + Folder);
                if (onEnd != null)
                    onEnd(Folder);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleWebError(ex, ex.Message, false);
                if (onError != null)
                    onError(ex);
            }
        }

        /// <summary>
        /// Creates a folder on the server; one that is there already (550) is taken as it is.
        /// </summary>
        private void CreateFolder(string _path)
        {
            try
            {
                m_Ftp.CreateDirectory(_path);
            }
            catch (FtpException ex)
            {
                if (ex.Status != 550)
                    throw;
            }
        }
    }
}
