namespace RennoVo
{
    /// <summary>
    /// Describes a request to send one visitor's browser to another page, optionally asking the
    /// visitor first.
    /// </summary>
    public class VisitorGuide
    {
        /// <summary>
        /// Backing fields are typed object. The typed setters are the only writers shown, so the
        /// casts in the getters hold, and a null field reads back as null.
        /// </summary>
        private object m_VisitorToGuide;
        private object m_Explanation;
        private object m_BrowserId;
        private object m_TargetUrl;
        /// <summary>
        /// When true, the visitor is asked before being redirected.
        /// </summary>
        private bool m_AskBefore;

        public VisitorGuide(Visitor _VisitorToGuide, string _Explanation, string _BrowserId, string _TargetUrl, bool _AskBefore)
        {
        }

        public string BrowserId
        {
            get { return ((string)m_BrowserId); }
            set { m_BrowserId = value; }
        }

        public bool AskBefore
        {
            get { return m_AskBefore; }
            set { m_AskBefore = value; }
        }

        public string TargetUrl
        {
            get { return ((string)m_TargetUrl); }
            set { m_TargetUrl = value; }
        }

        public Visitor VisitorToGuide
        {
            get { return ((Visitor)m_VisitorToGuide); }
            set { m_VisitorToGuide = value; }
        }

        public string Explanation
        {
            get { return ((string)m_Explanation); }
            set { m_Explanation = value; }
        }
    }
}
