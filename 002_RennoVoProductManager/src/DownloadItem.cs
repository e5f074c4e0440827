using System;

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
    }
}
