using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    public partial class DynamicCenterControl : ToolStripButton
    {
        private ClientConfiguration m_Configuration;
        private WebBrowser m_ChatBrowser;
        private int m_ReceivedMessages = 0;
        private bool m_BrowserReady = false;
        private bool m_IsArchivedChat = false;
        private bool m_Archived = false;
        private string m_SystemId;
        private string m_PreviewHtml = "";
        private string m_LastSenderId = "";
        private Queue<string> m_WaitingMessages = new Queue<string>();
        private List<HtmlElementEventHandler> m_Events;
        private bool m_AlternatingRow = false;

        public DynamicCenterControl(string _systemId, ClientConfiguration _config, List<HtmlElementEventHandler> _events)
        {
            m_SystemId = _systemId;
            m_Configuration = _config;
            m_Events = _events;
            // Subscribed once per instance; the handler stays attached for the button's lifetime.
            Click +=new EventHandler(DynamicCenterControl_Click);
        }
        public bool AlternatingRow
        {
            get { return m_AlternatingRow; }
            set { m_AlternatingRow = value; }
        }
        public string LastSenderId
        {
            get { return m_LastSenderId; }
            set { m_LastSenderId = value; }
        }
        public Queue<string> WaitingMessages
        {
            get { return m_WaitingMessages; }
            set { m_WaitingMessages = value; }
        }
        public string PreviewHTML
        {
            get { return m_PreviewHtml; }
            set { m_PreviewHtml = value; }
        }
        public int ReceivedMessages
        {
            get { return m_ReceivedMessages; }
            set { m_ReceivedMessages = value; }
        }
        public string SystemId
        {
            get { return m_SystemId; }
            set { m_SystemId = value; }
        }
        public bool IsArchivedChat
        {
            get { return m_IsArchivedChat; }
            set { m_IsArchivedChat = value; }
        }
        public bool BrowserReady
        {
            get { return m_BrowserReady; }
            set { m_BrowserReady = value; }
        }
        public bool Archived
        {
            get { return m_Archived; }
            set { m_Archived = value; }
        }
        public WebBrowser ChatBrowser
        {
            get { return m_ChatBrowser; }
            set { m_ChatBrowser = value; }
        }
        /// <summary>
        /// Reading gives the live document's outer HTML through COM late binding; whenever the
        /// browser or its document is not yet available, the call throws and the stored preview is
        /// returned instead. Writing updates the stored preview and shows it in the browser.
        /// </summary>
        public string HTML
        {
            get
            {
                try
                {
                    object documentElement = m_ChatBrowser.Document.DomDocument.GetType().InvokeMember("documentElement", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.GetProperty, null, m_ChatBrowser.Document.DomDocument, new object[] { });
                    return documentElement.GetType().InvokeMember("outerHTML", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.GetProperty, null, documentElement, new object[] { }) as string;
                }
                catch (Exception){}
                return m_PreviewHtml;
            }
            set
            {
                m_PreviewHtml = value;
                if (m_ChatBrowser != null)
                    m_ChatBrowser.DocumentText = value;
            }
        }
        /// <summary>
        /// Before BrowserReady is set, raw messages queue unparsed in arrival order. Once ready,
        /// each message is parsed and appended to the chat's HTML.
        /// </summary>
        public void AddMessage(string _message)
        {
            if(!m_BrowserReady)
                m_WaitingMessages.Enqueue(_message);
            else
                HTML += PluginApi.ParseVariables(_message, m_Configuration);
        }

        /// <summary>
        /// Every handler in the shared list is attached to the element with id "rennovo";
        /// GetElementById returns null when that element is absent, which causes an exception here.
        /// A second DocumentCompleted attaches each handler again.
        /// </summary>
        private void m_ChatBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            foreach (HtmlElementEventHandler handler in m_Events)
                m_ChatBrowser.Document.GetElementById("rennovo").AttachEventHandler("oncontextmenu", (s, a) => handler(s, null));
        }
    }
}
