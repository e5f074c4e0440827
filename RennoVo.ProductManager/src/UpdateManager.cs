/*
 * Runs one update check at a time for a product and drives the downloads it finds. When a search
 * completes, the check either ends or the found DownloadItem is stored and its asynchronous
 * download started. Progress events go to ShowDownloadProgress, and each completion shows the
 * install panel and drops that download. Once no stored item still runs, FinishUpdateCheck clears
 * the isChecking, isDownloading and checkPending flags and cancels and replaces both download
 * dictionaries. While isDownloading is set, the update form cannot be closed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public partial class UpdateManager : Component
    {
        private IContainer components;
        private Control mainPanel;
        private Control headerPanel;
        private Control titleLabel;
        private Control statusLabel;
        private Control progressPanel;
        private Control progressBar;
        private Control detailsLabel;
        private Control closeButton;
        private Control installPanel;
        private Control footerPanel;
        private Control logoPictureBox;
        private Control separatorLabel;
        private bool isChecking;
        private bool checkPending;
        private bool isDownloading;
        private Dictionary<object, object> runningDownloads;
        private Dictionary<object, object> downloadItems;
        private bool checkMajorVersion;
        private bool allowDownloadAndInstall;

        public UpdateManager()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container means the container's disposal also disposes this
        /// component.
        /// </summary>
        public UpdateManager(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        public bool CheckMajorVersionChanged
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public bool AllowUpdateDownloadAndInstall
        {
            get
            {
                return this.allowDownloadAndInstall;
            }
            set
            {
                this.allowDownloadAndInstall = value;
            }
        }

        /// <summary>
        /// The cast succeeds only if installPanel holds an UpdateInstall; it throws otherwise.
        /// </summary>
        public UpdateInstall Installer
        {
            get
            {
                return (UpdateInstall)this.installPanel;
            }
        }

        /// <summary>
        /// Each stored item is cancelled before both maps are replaced, so no download keeps
        /// running once it has been forgotten.
        /// </summary>
        private void ResetDownloads()
        {
            foreach (DownloadItem downloadItem in this.downloadItems.Values)
                downloadItem.CancelDownloadAsync();
            this.runningDownloads = new Dictionary<object, object>();
            this.downloadItems = new Dictionary<object, object>();
        }

        public void CheckUpdateAsync(string _ProductId, bool _Silent, object _UserToken)
        {
            // Passes null as the third argument of the four-parameter overload.
            this.CheckUpdateAsync(_ProductId, _Silent, null, _UserToken);
        }

        private void UpdateFormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a download runs. isChecking is cleared either way, even
            // when the close is cancelled.
            e.Cancel = this.isDownloading;
            this.isChecking = false;
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.ShowDownloadProgress(e.ProgressPercentage);
        }

        /// <summary>
        /// A cancelled search, or one whose update may not be downloaded, ends the whole check;
        /// otherwise the found item is registered and its download started.
        /// </summary>
        private void UpdateSearcherCompleted(object sender, UpdateSearcherEventArgs e)
        {
            if (e.Cancel || !this.allowDownloadAndInstall)
            {
                this.isDownloading = false;
                this.FinishUpdateCheck();
            }
            else
            {
                this.isDownloading = true;
                // downloadItems is keyed by the searcher (sender) and runningDownloads by the
                // item. The searcher is also passed as the download's user token, so
                // DownloadCompleted can find the item again through downloadItems[e.UserToken].
                this.downloadItems[sender] = e.Item;
                DownloadItem downloadItem = e.Item;
                downloadItem.OnProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadItemProgressChanged);
                downloadItem.OnDownloadCompleted += new UpdateDownloaderEventHandler(this.DownloadCompleted);
                this.runningDownloads[downloadItem] = sender;
                downloadItem.DownloadAsync(sender);
            }
        }

        private void FinishUpdateCheck()
        {
            this.isChecking = false;
            this.isDownloading = false;
            this.ResetDownloads();
            this.checkPending = false;
        }

        /// <summary>
        /// Scans downloadItems rather than runningDownloads and stops at the first item that is
        /// still running. If none is running, or the map is empty, the whole check is finished.
        /// </summary>
        private void CheckDownloadsCompleted()
        {
            foreach (DownloadItem downloadItem in this.downloadItems.Values)
            {
                if (downloadItem.IsRunning)
                    return;
            }
            this.FinishUpdateCheck();
        }

        private void DownloadCompleted(object sender, UpdateDownloaderEventArgs e)
        {
            this.ShowInstallPanel();
            // The entry is removed under the completion's sender, which matches a runningDownloads
            // key only when the sender is the DownloadItem itself.
            this.RemoveDownload(sender, (DownloadItem)this.downloadItems[e.UserToken]);
        }

        private void ShowInstallPanel()
        {
            // Completion events may arrive off the UI thread, so the method re-invokes itself on
            // the panel's thread before it changes Visible.
            if (this.installPanel.InvokeRequired)
                this.installPanel.Invoke(new MethodInvoker(this.ShowInstallPanel));
            else
                this.installPanel.Visible = true;
        }

        private void RemoveDownload(object sender, DownloadItem item)
        {
            // Completion is checked even when sender was never registered, so a stray event can
            // still end the check.
            if (this.runningDownloads.ContainsKey(sender))
                this.runningDownloads.Remove(sender);
            this.CheckDownloadsCompleted();
        }

        private void DownloadItemProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.DownloadProgressChanged(sender, e);
        }
    }
}
