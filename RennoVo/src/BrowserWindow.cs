using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RennoVo
{
    public class BrowserWindow : Form
    {
        private string m_Content;
        private ContentType m_Type;

        public BrowserWindow(string _content, string _title, ContentType _type)
        {
            m_Content = _content;
            m_Type = _type;
            // SetContent uses wbHistory, which InitializeComponent creates, so this order must
            // stay; the title follows it, as InitializeComponent sets its own.
            InitializeComponent();
            Text = _title;
            SetContent(_content);
        }

        private void SetContent(string _content)
        {
            // Url content must parse as an absolute URI, or new Uri throws; that and any
            // navigation error are swallowed, leaving the window blank. Html content is the
            // document itself. Every other ContentType is shown as an image source, HTML-encoded
            // so a quote cannot end the src attribute.
            try
            {if (m_Type == ContentType.Url)
                    wbHistory.Navigate(new Uri(_content));
                else if (m_Type == ContentType.Html)
                    wbHistory.DocumentText = _content;
                else
                    wbHistory.DocumentText = "<html><body><img src=\"" + System.Net.WebUtility.HtmlEncode(_content) + "\"/></body></html>";
            }
            catch { }
        }
        private void wbHistory_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Document can be null here; any failure keeps the current title.
            try { Text = wbHistory.Document.Title; }
            catch { }
        }

        #region "WIN FORM DESIGNER"

        //Form überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        //Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserWindow));
            this.components = new System.ComponentModel.Container();
            this.wbHistory = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            //
            //wbHistory
            //
            this.wbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbHistory.Location = new System.Drawing.Point(0, 0);
            this.wbHistory.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbHistory.Name = "wbHistory";
            this.wbHistory.Size = new System.Drawing.Size(953, 629);
            this.wbHistory.TabIndex = 0;
            this.wbHistory.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbHistory_DocumentCompleted);
            //
            //BrowserWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 629);
            this.Controls.Add(this.wbHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "BrowserWindow";
            this.Text = "RennoVo Browser Visualization";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser wbHistory;

        #endregion
    }
}
