using System;
using System.ComponentModel;
using System.Net;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// One file to fetch. LocalUri stays null and IsDownloaded stays false until a caller sets
    /// them. This class only stores Execute and never acts on it.
    /// </summary>
    public class DownloadItem
    {
        private System.Uri m_RemoteUri;

        private System.Uri m_LocalUri;

        private bool m_IsDownloaded;

        private bool m_Execute;

        private int m_FileSize;

        private bool m_IsRunning;

        private WebClient m_WebClient;

        public event DownloadProgressChangedEventHandler OnProgressChanged;

        /// <summary>
        /// Raised with the item as sender; UserToken is the token given to DownloadAsync.
        /// </summary>
        public event UpdateDownloaderEventHandler OnDownloadCompleted;

        /// <summary>
        /// LocalUri and IsDownloaded keep their defaults (null and false) here.
        /// </summary>
        public DownloadItem(System.Uri _RemoteUri, bool _Execute)
        {
            this.m_RemoteUri = _RemoteUri;
            this.m_Execute = _Execute;
        }

        public System.Uri RemoteUri
        {
            get
            {
                return this.m_RemoteUri;
            }
            set
            {
                this.m_RemoteUri = value;
            }
        }

        public System.Uri LocalUri
        {
            get
            {
                return this.m_LocalUri;
            }
            set
            {
                this.m_LocalUri = value;
            }
        }

        public bool IsDownloaded
        {
            get
            {
                return this.m_IsDownloaded;
            }
            set
            {
                this.m_IsDownloaded = value;
            }
        }

        public bool Execute
        {
            get
            {
                return this.m_Execute;
            }
            set
            {
                this.m_Execute = value;
            }
        }

        /// <summary>
        /// Size in bytes as announced by the update server; 0 when unknown.
        /// </summary>
        public int FileSize
        {
            get
            {
                return this.m_FileSize;
            }
            set
            {
                this.m_FileSize = value;
            }
        }

        public bool IsRunning
        {
            get
            {
                return this.m_IsRunning;
            }
        }

        /// <summary>
        /// Fetches RemoteUri into the file LocalUri names. A call while a download runs is
        /// ignored.
        /// </summary>
        public void DownloadAsync(object _UserToken)
        {
            if (this.m_IsRunning)
                return;
            this.m_IsRunning = true;
            this.m_WebClient = new WebClient();
            this.m_WebClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.WebClient_DownloadProgressChanged);
            this.m_WebClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.WebClient_DownloadFileCompleted);
            this.m_WebClient.DownloadFileAsync(this.m_RemoteUri, this.m_LocalUri.LocalPath, _UserToken);
        }

        /// <summary>
        /// Does nothing unless a download runs; the cancelled download still reports completion.
        /// </summary>
        public void CancelDownloadAsync()
        {
            if (this.m_WebClient != null && this.m_IsRunning)
                this.m_WebClient.CancelAsync();
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (this.OnProgressChanged != null)
                this.OnProgressChanged(this, e);
        }

        /// <summary>
        /// IsRunning is cleared before subscribers run, so a completion handler already sees the
        /// item as finished.
        /// </summary>
        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.m_IsRunning = false;
            this.m_WebClient.Dispose();
            this.m_WebClient = null;
            UpdateDownloaderEventArgs args = new UpdateDownloaderEventArgs();
            args.Cancelled = e.Cancelled;
            args.Error = e.Error;
            args.UserToken = e.UserState;
            if (this.OnDownloadCompleted != null)
                this.OnDownloadCompleted(this, args);
        }
    }
}
