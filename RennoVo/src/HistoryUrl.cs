using System;

namespace RennoVo
{
    /// <summary>
    /// One page a visitor's browser has shown, as the server lists it for the visitor view.
    /// </summary>
    public class HistoryUrl
    {
        private Uri m_Url;
        private Timestamp m_EnterTime;
        private string m_Title;
        private bool m_HasScreenViewPermission;
        private string m_LocalLeft;
        private bool m_IsChatPage;

        /// <summary>
        /// A page counts as a chat page when it is served by the chat server the client is logged
        /// on to (its address starts with the current server's HTTP address).
        /// </summary>
        public HistoryUrl(Uri _url, Timestamp _enterTime, string _title, bool _hasScreenViewPermission, string _localLeft)
        {
            m_Url = _url;
            m_EnterTime = _enterTime;
            m_Title = _title;
            m_HasScreenViewPermission = _hasScreenViewPermission;
            m_LocalLeft = _localLeft;
            m_IsChatPage = IsServerPage(_url);
        }

        public Uri Url
        {
            get { return m_Url; }
            set { m_Url = value; }
        }

        public bool IsChatPage
        {
            get { return m_IsChatPage; }
            set { m_IsChatPage = value; }
        }

        private static bool IsServerPage(Uri _url)
        {
            try
            {
                Server server = ApplicationBaseClass.CurrentServer;
                if (_url == null || !_url.IsAbsoluteUri || server == null || server.HTTPUri == null)
                    return false;
                return _url.AbsoluteUri.StartsWith(server.HTTPUri.AbsoluteUri, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
