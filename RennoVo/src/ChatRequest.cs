/*
 * Holds an operator's chat invitation to one visitor and turns it into a single queue element. The
 * two constructors differ only in how many text fields they fill, and every field stays writable
 * through its property afterwards. ToQueueXml reads the current values when it is called, so a
 * Status or text changed before the call shows in the output. A string it has already returned
 * does not change with later edits.
 */
namespace RennoVo
{
    /// <summary>
    /// Data for an operator's chat invitation to a visitor. No property checks its value, and
    /// Status changes are not restricted here.
    /// </summary>
    public class ChatRequest
    {
        private Visitor m_VisitorToRequest;
        /// <summary>
        /// Every request starts Active (open), whichever constructor is used.
        /// </summary>
        private ChatRequestStatus m_Status = ChatRequestStatus.Active;
        private string m_BrowserId;
        private string m_RequesterId;
        private string m_RequestText;
        private string m_RequesterName;
        /// <summary>
        /// Short form: RequestText, BrowserId and RequesterName stay null until set through their
        /// properties.
        /// </summary>
        public ChatRequest(Visitor _VisitorToRequest, string _RequesterId)
        {
            m_VisitorToRequest = _VisitorToRequest;
            m_RequesterId = _RequesterId;
        }
        /// <summary>
        /// The long form fills every field except Status, which keeps its Active start.
        /// </summary>
        public ChatRequest(Visitor _VisitorToRequest, string _RequestText, string _BrowserId, string _RequesterId, string _RequesterName)
        {
            m_VisitorToRequest = _VisitorToRequest;
            m_RequestText = _RequestText;
            m_BrowserId = _BrowserId;
            m_RequesterId = _RequesterId;
            m_RequesterName = _RequesterName;
        }
        public ChatRequestStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }
        public string RequesterName
        {
            get
            {
                return m_RequesterName;
            }
            set
            {
                m_RequesterName = value;
            }
        }
        public string RequestText
        {
            get
            {
                return m_RequestText;
            }
            set
            {
                m_RequestText = value;
            }
        }
        public string RequesterId
        {
            get
            {
                return m_RequesterId;
            }
            set
            {
                m_RequesterId = value;
            }
        }
        public string BrowserId
        {
            get
            {
                return m_BrowserId;
            }
            set
            {
                m_BrowserId = value;
            }
        }
        public Visitor VisitorToRequest
        {
            get
            {
                return m_VisitorToRequest;
            }
            set
            {
                m_VisitorToRequest = value;
            }
        }

        /// <summary>
        /// The request as one &lt;request .../&gt; element for the post queue, values Base64
        /// encoded.
        /// </summary>
        public string ToQueueXml()
        {
            // The document only serves to create the element, which is never appended to it, so
            // OuterXml yields just that one element.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = document.CreateElement("request");
            // A null visitor and a visitor whose UserId is null both encode an empty string, so
            // the userid attribute is still written.
            element.SetAttribute("userid", Base64.Encode(m_VisitorToRequest != null ? m_VisitorToRequest.UserId ?? "" : ""));
            // Each null text field is swapped for an empty string before encoding, so all six
            // attributes appear in every output.
            element.SetAttribute("browserid", Base64.Encode(m_BrowserId ?? ""));
            element.SetAttribute("requesterid", Base64.Encode(m_RequesterId ?? ""));
            element.SetAttribute("requestername", Base64.Encode(m_RequesterName ?? ""));
            element.SetAttribute("text", Base64.Encode(m_RequestText ?? ""));
            // Status is written by its enum name, so Active is encoded from the text "Active", not
            // from its numeric value.
            element.SetAttribute("status", Base64.Encode(m_Status.ToString()));
            return element.OuterXml;
        }
    }
}
