using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// Asks the update server for the newest version of a product. The update address answers
    /// with one XML element:
    /// &lt;update version="2.1.0.0" file="setup.exe" size="1048576"&gt;&lt;changelog&gt;RTF text&lt;/changelog&gt;&lt;/update&gt;
    /// file is taken relative to the update address, size and changelog may be left out.
    /// </summary>
    public class UpdateSearcher
    {
        private WebClient m_WebClient;

        private Uri m_UpdateUri;

        private Version m_CurrentVersion;

        /// <summary>
        /// Raised once per search, with the searcher as sender, on the thread that started it.
        /// </summary>
        public event UpdateSearcherEventHandler OnSearchCompleted;

        /// <summary>
        /// Only a version greater than _CurrentVersion is offered as an update.
        /// </summary>
        public void SearchAsync(Uri _UpdateUri, Version _CurrentVersion)
        {
            this.m_UpdateUri = _UpdateUri;
            this.m_CurrentVersion = _CurrentVersion;
            this.m_WebClient = new WebClient();
            this.m_WebClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(this.WebClient_DownloadStringCompleted);
            this.m_WebClient.DownloadStringAsync(_UpdateUri);
        }

        private void WebClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Cancel starts true, so every path that finds no newer version reports nothing to
            // download.
            UpdateSearcherEventArgs args = new UpdateSearcherEventArgs();
            if (e.Error != null)
            {
                args.Error = e.Error;
            }
            else if (!e.Cancelled)
            {
                try
                {
                    this.ReadAnswer(e.Result, args);
                }
                catch (Exception ex)
                {
                    args.Cancel = true;
                    args.Item = null;
                    args.Error = ex;
                }
            }
            this.m_WebClient.Dispose();
            this.m_WebClient = null;
            if (this.OnSearchCompleted != null)
                this.OnSearchCompleted(this, args);
        }

        private void ReadAnswer(string _Answer, UpdateSearcherEventArgs _Args)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_Answer);
            XmlElement update = doc.DocumentElement;
            if (update.Name != "update")
                throw new XmlException("The update server sent no update element.");
            Version version = new Version(update.GetAttribute("version"));
            if (version <= this.m_CurrentVersion)
                return;
            Uri remoteUri = new Uri(this.m_UpdateUri, update.GetAttribute("file"));
            DownloadItem item = new DownloadItem(remoteUri, true);
            item.LocalUri = new Uri(Path.Combine(Path.GetTempPath(), Path.GetFileName(remoteUri.LocalPath)));
            if (update.HasAttribute("size"))
                item.FileSize = int.Parse(update.GetAttribute("size"), CultureInfo.InvariantCulture);
            XmlNode changelog = update.SelectSingleNode("changelog");
            if (changelog != null)
                _Args.Changelog = changelog.InnerText;
            _Args.Item = item;
            _Args.Cancel = false;
        }
    }
}
