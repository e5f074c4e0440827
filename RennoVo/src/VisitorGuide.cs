/*
 * Holds a request to send one visitor's browser to another URL, with an explanation text and a
 * flag for asking the visitor first, and writes it out as one guide element for the post queue.
 * Each value is kept in an object field and cast back in its property getter. ToQueueXml reads
 * only the properties and passes every value through Base64.Encode, so an unset string property
 * goes out as an encoded empty string.
 */
namespace RennoVo
{
    public class VisitorGuide
    {
        /// <summary>
        /// Holds a Visitor or null; the VisitorToGuide getter casts it back, so nothing else may be
        /// stored here.
        /// </summary>
        private object m_VisitorToGuide;
        private object m_Explanation;
        private object m_BrowserId;
        private object m_TargetUrl;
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

        /// <summary>
        /// The guide as one &lt;guide .../&gt; element for the post queue, values Base64 encoded;
        /// "" when there is no visitor to guide.
        /// </summary>
        public string ToQueueXml()
        {
            if (VisitorToGuide == null)
                return "";
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = document.CreateElement("guide");
            // A null user id or property becomes "" before encoding, so all five attributes are
            // present even when values are unset.
            element.SetAttribute("userid", Base64.Encode(VisitorToGuide.UserId ?? ""));
            element.SetAttribute("browserid", Base64.Encode(BrowserId ?? ""));
            element.SetAttribute("url", Base64.Encode(TargetUrl ?? ""));
            element.SetAttribute("text", Base64.Encode(Explanation ?? ""));
            // The flag goes out as the text "1" or "0" before encoding.
            element.SetAttribute("ask", Base64.Encode(AskBefore ? "1" : "0"));
            // The element is never appended to the document; only its own markup is returned.
            return element.OuterXml;
        }
    }
}
