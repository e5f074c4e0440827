using System;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// Outcome of an update search. Cancel is true when there is nothing to download: no newer
    /// version, a cancelled search or an error (then in Error). Otherwise Item is the file to
    /// fetch and Changelog its RTF change log.
    /// </summary>
    public class UpdateSearcherEventArgs : EventArgs
    {
        private bool m_Cancel;

        private DownloadItem m_Item;

        private string m_Changelog;

        private Exception m_Error;

        public UpdateSearcherEventArgs()
        {
            this.m_Cancel = true;
        }

        public bool Cancel
        {
            get
            {
                return this.m_Cancel;
            }
            set
            {
                this.m_Cancel = value;
            }
        }

        public DownloadItem Item
        {
            get
            {
                return this.m_Item;
            }
            set
            {
                this.m_Item = value;
            }
        }

        public string Changelog
        {
            get
            {
                return this.m_Changelog;
            }
            set
            {
                this.m_Changelog = value;
            }
        }

        public Exception Error
        {
            get
            {
                return this.m_Error;
            }
            set
            {
                this.m_Error = value;
            }
        }
    }
}
