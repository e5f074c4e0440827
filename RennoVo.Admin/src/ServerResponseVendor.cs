using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// The licence server's answer to a premium option's activation or check: an XML document
    /// whose elements say whether the option is active or a trial, with its key and serial.
    /// </summary>
    public class ServerResponseVendor
    {
        private readonly string m_Response;

        public ServerResponseVendor(string _response)
        {
            m_Response = _response;
        }

        public bool Active { get; private set; }
        public bool Trial { get; private set; }
        public bool TrialAttempt { get; private set; }
        public string OptionKey { get; private set; }
        public string Serial { get; private set; }
        public int Amount { get; private set; }

        /// <summary>
        /// Reads the answer's values; Successful when it is such a document.
        /// </summary>
        public ExtractionResult GetPremiumValues(Server _server)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(m_Response);
            }
            catch (XmlException)
            {
                return ExtractionResult.ErrorXML;
            }
            Active = Value(doc, "active") == "1";
            Trial = Value(doc, "trial") == "1";
            TrialAttempt = Value(doc, "trialattempt") == "1";
            OptionKey = Value(doc, "key");
            Serial = Value(doc, "serial");
            int amount;
            Amount = int.TryParse(Value(doc, "amount"), out amount) ? amount : 0;
            return ExtractionResult.Successful;
        }

        private static string Value(XmlDocument _doc, string _name)
        {
            XmlNodeList nodes = _doc.GetElementsByTagName(_name);
            return nodes.Count > 0 ? nodes[0].InnerText : string.Empty;
        }
    }
}
