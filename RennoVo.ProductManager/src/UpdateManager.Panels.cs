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

        private DownloadItem downloadedItem;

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

        /// <summary>
        /// A found update is shown while it downloads (DownloadUpdate), or, when it may not be
        /// downloaded, as available (UpdateAvailable, with its changelog); a failed check shows
        /// UpdateFailure and no update the status, both only when the check is not silent.
        /// </summary>
        private void ShowSearchResult(object sender, UpdateSearcherEventArgs e)
        {
            if (!e.Cancel)
            {
                this.statusLabel.Text = "A new version is available and is being downloaded.";
                this.detailsLabel.Text = e.Item.RemoteUri.ToString();
                e.Item.OnDownloadCompleted += new UpdateDownloaderEventHandler(this.ShowDownloadResult);
                this.availablePanel.SetApplicationName(Application.ProductName);
                if (e.Changelog != null)
                    this.availablePanel.UpdateSearcherEventArgs = e;
                this.downloadPanel.FileName = System.IO.Path.GetFileName(e.Item.RemoteUri.LocalPath);
                this.ShowPanel(this.allowDownloadAndInstall ? (Control)this.downloadPanel : this.availablePanel);
                this.ShowUpdateForm();
            }
            else if (!this.silent)
            {
                this.progressBar.Visible = false;
                if (e.Error != null)
                {
                    this.statusLabel.Text = "The update check failed.";
                    this.detailsLabel.Text = e.Error.Message;
                    this.ShowPanel(this.failurePanel);
                }
                else
                {
                    this.statusLabel.Text = "No update is available.";
                    this.detailsLabel.Text = "";
                    this.ShowPanel(this.progressPanel);
                }
                this.ShowUpdateForm();
            }
        }

        /// <summary>
        /// Once the file is in, the install panel offers it; a failed download shows UpdateFailure.
        /// The check's end (FinishUpdateCheck, after this handler) lets the window close again.
        /// </summary>
        private void ShowDownloadResult(object sender, UpdateDownloaderEventArgs e)
        {
            this.progressBar.Visible = false;
            if (e.Error != null)
            {
                this.statusLabel.Text = "The update could not be downloaded.";
                this.detailsLabel.Text = e.Error.Message;
                this.ShowPanel(this.failurePanel);
            }
            else if (e.Cancelled)
            {
                this.statusLabel.Text = "The download was cancelled.";
                this.detailsLabel.Text = "";
                this.ShowPanel(this.progressPanel);
            }
            else
            {
                this.statusLabel.Text = "The update has been downloaded.";
                this.downloadedItem = (DownloadItem)sender;
                this.downloadedItem.IsDownloaded = true;
                this.ShowPanel(this.installPanel);
            }
        }

        /// <summary>
        /// The download panel's bar follows the download (its maximum is 1000).
        /// </summary>
        private void ShowDownloadProgress(int _percentage)
        {
            ((ProgressBar)this.downloadPanel.ProgressBar).Style = ProgressBarStyle.Continuous;
            this.downloadPanel.ProgressBar.Value = Math.Min(1000, _percentage * 10);
            this.downloadPanel.PercentageProgressText = _percentage + " %";
        }

        /// <summary>
        /// Shows one panel of the window. UpdateAvailable and UpdateFailure bring their own title
        /// and Close button, so the window's header and footer give way to them.
        /// </summary>
        private void ShowPanel(Control _panel)
        {
            foreach (Control panel in new Control[] { this.progressPanel, this.downloadPanel, this.installPanel, this.availablePanel, this.failurePanel })
                panel.Visible = panel == _panel;
            bool own = _panel == this.availablePanel || _panel == this.failurePanel;
            this.headerPanel.Visible = this.separatorLabel.Visible = this.footerPanel.Visible = !own;
            _panel.BringToFront();
        }

        /// <summary>
        /// Install starts the downloaded file when it is to be executed (the installer); the
        /// program's own handler of the click comes after.
        /// </summary>
        private void StartDownloadedFile()
        {
            if (this.downloadedItem != null && this.downloadedItem.Execute)
                RennoVo.Lib.ExternalProgram.LaunchProgram(this.downloadedItem.LocalUri.LocalPath);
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
