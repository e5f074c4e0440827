/*
 * Shows an HTML fragment in an embedded web browser by wrapping it in a full page, writing that
 * page to a temporary file and navigating to that file. The constructor picks an XHTML 1.0 or HTML
 * 4.01 doctype from the DocType value. It builds a body whose background image comes from the
 * application's images folder, then hands the page and the temp path to helper routines before
 * navigating. InitializeComponent must build the controls before any of this runs.
 */
namespace RennoVo
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;

    public class PreviewBrowser : BaseForm
    {
        private string m_Script;
        private DocType m_Type;
        private IContainer components;
        private WebBrowser wbPreview;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreviewBrowser(string _script, DocType _type)
        {
            // InitializeComponent creates wbPreview, so it must run first; the next lines then
            // override its ScrollBarsEnabled false with true.
            this.InitializeComponent();
            this.m_Script = _script;
            this.m_Type = _type;
            this.wbPreview.ScrollBarsEnabled = true;
            StringBuilder builder = new StringBuilder();
            // Any value other than XHTML1Transitional, including HTML, gets the HTML 4.01 doctype.
            if (this.m_Type == DocType.XHTML1Transitional)
            {
                // The string stops inside an open background attribute, which the next Append
                // closes after adding the image path.
                builder.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\"\r\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html><head><title>RennoVo Server Admin (Preview)</title></head><body topmargin=\"0\" leftmargin=\"0\" background=\"file:///");
            }
            else
            {
                builder.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\"\r\n\"http://www.w3.org/TR/html4/loose.dtd\">\r\n<html><head><title>RennoVo Server Admin (Preview)</title></head><body topmargin=\"0\" leftmargin=\"0\" background=\"file:///");
            }
            // m_Script is inserted unchanged, so it is parsed as markup inside the body.
            builder.Append(Application.StartupPath + @"\images\linkcenter_bg.gif"">" + this.m_Script + "</body></html>");
            // GetTempFileName creates an empty file on disk and returns its full path.
            string tempFileName = Path.GetTempFileName();
            FileInfo info = new FileInfo(tempFileName);
            info = IOFunctions.ChangeExtension(info, "html");
            GlobalResources.MarkTempFile(info.FullName);
            SystemFunctions.CreateFile(builder.ToString(), info.FullName, Encoding.UTF8);
            // Navigation is asynchronous; DocumentCompleted is raised after loading, and its
            // handler does nothing.
            this.wbPreview.Navigate("file:///" + info.FullName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager info = new ComponentResourceManager(typeof(PreviewBrowser));
            this.wbPreview = new WebBrowser();
            this.SuspendLayout();
            info.ApplyResources(this.wbPreview, "wbPreview");
            this.wbPreview.IsWebBrowserContextMenuEnabled = false;
            this.wbPreview.MinimumSize = new Size(20, 20);
            this.wbPreview.Name = "wbPreview";
            this.wbPreview.ScrollBarsEnabled = false;
            this.wbPreview.Url = new Uri("about:blank", UriKind.Absolute);
            this.wbPreview.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbPreview_DocumentCompleted);
            info.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wbPreview);
            this.Name = "PreviewBrowser";
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wbPreview_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Chooses the doctype PreviewBrowser writes; HTML is the default value zero.
    /// </summary>
    public enum DocType
    {
        HTML,
        XHTML1Transitional
    }
}
