/*
 * Wraps a WebClient in a component that reports download start, progress and completion through
 * its own events. DownloadAsync marks the component busy, makes sure the target directory exists,
 * totals the item sizes and posts that total through the AsyncOperation made at construction, so
 * the started event runs on the context captured then. Progress and completion events from the
 * WebClient are passed on with this component as sender, and completion clears the busy flag. Only
 * the container constructor creates and wires up the WebClient.
 */
namespace RennoVo.ProductManager
{
    using RennoVo.Classes;
    using RennoVo.Global.Types;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Threading;

    public partial class UpdateDownloader : Component
    {
        private AsyncOperation _asyncOperation;
        private SendOrPostCallback _startedCallback;
        private HybridDictionary _userStateToLifetime;
        /// <summary>
        /// Set by DownloadAsync and cleared only when the WebClient reports completion; it gates
        /// both starting and cancelling.
        /// </summary>
        private bool _isBusy;
        private WebClient _webClient;
        private List<DownloadItem> _downloadItems;

        public event DownloadFileCompletedEventHandler OnDownloadFileCompleted;

        public event DownloadFileStartedEventHandler OnDownloadFileStarted;

        public event DownloadProgressChangedEventHandler OnDownloadFileProgressChanged;

        public UpdateDownloader()
        {
            this.InitializeMembers();
        }

        /// <summary>
        /// The container then owns this component and disposes it with the rest of its members.
        /// </summary>
        public UpdateDownloader(IContainer container)
        {
            container.Add(this);
            this.InitializeMembers();
            this._webClient = new WebClient();
            this._webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.WebClient_DownloadProgressChanged);
            this._webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.WebClient_DownloadFileCompleted);
        }

        /// <summary>
        /// Does nothing without a WebClient or while idle; the WebClient reports a cancelled
        /// download through its completion event, which reaches WebClient_DownloadFileCompleted.
        /// </summary>
        public void CancelAsyncDownload()
        {
            if ((this._webClient != null) && this._isBusy)
            {
                this._webClient.CancelAsync();
            }
        }

        public void DownloadAsync(List<DownloadItem> _DownloadItemList, string _TargetDir, object _UserToken)
        {
            // A call made while busy is dropped, not queued.
            if (!this._isBusy)
            {
                this._isBusy = true;
                if (!Directory.Exists(_TargetDir))
                {
                    Directory.CreateDirectory(_TargetDir);
                }
                // Sizes are summed as int, so items of 1200 and 800 give a total of 2000 for the
                // started event.
                int totalSize = 0;
                foreach (DownloadItem item in _DownloadItemList)
                {
                    totalSize += item.FileSize;
                }
                // Post returns at once, and the started event runs later on the captured context.
                this._asyncOperation.Post(this._startedCallback, totalSize);
            }
        }

        private void RaiseDownloadFileStarted(int e)
        {
            if (this.OnDownloadFileStarted != null)
            {
                this.OnDownloadFileStarted(e);
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (this.OnDownloadFileProgressChanged != null)
            {
                this.OnDownloadFileProgressChanged(this, e);
            }
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (this.OnDownloadFileCompleted != null)
            {
                this.OnDownloadFileCompleted(this, e);
            }
            // Cleared after the handlers run, so a handler that reads IsBusy still sees true.
            this._isBusy = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this._webClient != null))
            {
                // Stops any pending transfer before the base class disposes the component.
                this._webClient.CancelAsync();
            }
            base.Dispose(disposing);
        }

        private void InitializeMembers()
        {
            this._asyncOperation = null;
            this._startedCallback = null;
            this._userStateToLifetime = null;
            this._isBusy = false;
            this.OnDownloadFileStarted = null;
            this.OnDownloadFileCompleted = null;
            this.OnDownloadFileProgressChanged = null;
            // CreateOperation captures the current SynchronizationContext, so the thread that
            // builds the component decides where the started event is raised.
            this._asyncOperation = AsyncOperationManager.CreateOperation(this);
            // The state posted by DownloadAsync is the boxed int total, unboxed here.
            this._startedCallback = new SendOrPostCallback(delegate (object state) { this.RaiseDownloadFileStarted((int) state); });
            if (this._userStateToLifetime == null)
            {
                this._userStateToLifetime = new HybridDictionary();
            }
        }

        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }
        }
    }
}
