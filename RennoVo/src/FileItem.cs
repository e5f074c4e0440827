using System;
using System.Web;

namespace RennoVo
{
    /// <summary>
    /// A file kept on the chat server (knowledge base files, discarded uploads): its id, the name
    /// shown to people, the mask (stored name) it is kept under on the server, and its size.
    /// </summary>
    public class FileItem
    {
        private string m_Id;
        private string m_FileName;
        private string m_FileMask;
        private long m_Size;

        public FileItem()
        {
        }

        public string Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        public string FileMask
        {
            get { return m_FileMask; }
            set { m_FileMask = value; }
        }

        public long Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        /// <summary>
        /// The server hands a stored file out through its getfile.php script, named by its mask,
        /// e.g. "http://host/chat/getfile.php?file=abc123".
        /// </summary>
        public Uri GetDownloadUrl(Server _server)
        {
            string baseUrl = _server.HTTPUri.AbsoluteUri;
            if (!baseUrl.EndsWith("/"))
                baseUrl += "/";
            return new Uri(baseUrl + "getfile.php?file=" + Uri.EscapeDataString(m_FileMask ?? ""));
        }

        /// <summary>
        /// An anchor to the download address showing the file name, in the given font face when
        /// one is given.
        /// </summary>
        public string GetHTMLLink(Server _server, string _fontface)
        {
            string text = HttpUtility.HtmlEncode(m_FileName ?? "");
            if (!string.IsNullOrEmpty(_fontface))
                text = "<font face=\"" + HttpUtility.HtmlAttributeEncode(_fontface) + "\">" + text + "</font>";
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(GetDownloadUrl(_server).AbsoluteUri) + "\" target=\"_blank\">" + text + "</a>";
        }
    }
}
