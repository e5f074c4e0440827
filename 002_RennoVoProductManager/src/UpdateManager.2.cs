using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public partial class UpdateManager
    {
        /// <summary>
        /// The update descriptor that UpdateSearcher reads, relative to the update server address.
        /// </summary>
        private const string UpdateFileName = "update.xml";

        private bool silent;

        /// <summary>
        /// _ProductId is the address of the update server (for example "http://downloads.example/");
        /// its update.xml is asked. _ProductVersion null compares against the running program's
        /// version. A silent check opens the window only when an update is found; otherwise the
        /// window also tells that there is no update or that the check failed. A call while a
        /// check runs is ignored.
        /// </summary>
        public void CheckUpdateAsync(string _ProductId, bool _Silent, Version _ProductVersion, object _UserToken)
        {
            if (this.isChecking)
                return;
            this.isChecking = true;
            this.checkPending = true;
            this.silent = _Silent;
            if (this.downloadItems == null)
            {
                this.runningDownloads = new Dictionary<object, object>();
                this.downloadItems = new Dictionary<object, object>();
            }
            Version productVersion = _ProductVersion != null ? _ProductVersion : new Version(Application.ProductVersion);
            UpdateSearcher searcher = new UpdateSearcher();
            searcher.OnSearchCompleted += new UpdateSearcherEventHandler(this.ShowSearchResult);
            searcher.OnSearchCompleted += new UpdateSearcherEventHandler(this.UpdateSearcherCompleted);
            searcher.SearchAsync(new Uri(new Uri(_ProductId), UpdateManager.UpdateFileName), productVersion);
        }

        private void ShowSearchResult(object sender, UpdateSearcherEventArgs e)
        {
            if (!e.Cancel)
            {
                this.statusLabel.Text = "A new version is available and is being downloaded.";
                this.detailsLabel.Text = e.Item.RemoteUri.ToString();
                e.Item.OnDownloadCompleted += new UpdateDownloaderEventHandler(this.ShowDownloadResult);
                this.ShowUpdateForm();
            }
            else if (!this.silent)
            {
                this.progressBar.Visible = false;
                if (e.Error != null)
                {
                    this.statusLabel.Text = "The update check failed.";
                    this.detailsLabel.Text = e.Error.Message;
                }
                else
                {
                    this.statusLabel.Text = "No update is available.";
                    this.detailsLabel.Text = "";
                }
                this.ShowUpdateForm();
            }
        }

        /// <summary>
        /// Once the file is in, the download no longer holds the window open.
        /// </summary>
        private void ShowDownloadResult(object sender, UpdateDownloaderEventArgs e)
        {
            this.isDownloading = false;
            this.progressBar.Visible = false;
            if (e.Error != null)
            {
                this.statusLabel.Text = "The update could not be downloaded.";
                this.detailsLabel.Text = e.Error.Message;
            }
            else if (e.Cancelled)
            {
                this.statusLabel.Text = "The download was cancelled.";
                this.detailsLabel.Text = "";
            }
            else
            {
                this.statusLabel.Text = "The update has been downloaded.";
            }
        }

        private void ShowUpdateForm()
        {
            // A closed window is disposed; this manager then shows nothing more.
            if (this.updateForm.IsDisposed)
                return;
            this.titleLabel.Text = Application.ProductName + " Update";
            this.updateForm.Text = this.titleLabel.Text;
            if (!this.updateForm.Visible)
                this.updateForm.Show();
            this.updateForm.Activate();
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            this.updateForm.Close();
        }
    }
}
