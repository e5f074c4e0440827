namespace RennoVo
{
    public class Alert
    {
        #region attributes

        /// <summary>
        /// The corresponding visitor
        /// </summary>
        private object m_Visitor;

        /// <summary>
        /// The text which should be displayed on the visitors browser
        /// </summary>
        private object m_AlertText;

        /// <summary>
        /// The browser id which should be alerted
        /// </summary>
        private object m_BrowserId;
        #endregion

        #region constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Alert(Visitor _Visitor, string _Alert, string _BrowserId)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the currently java script alert text which should be displayed
        /// </summary>
        public string AlertText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {}
        }

        /// <summary>
        /// Returns the id of the browser which should be alerted
        /// </summary>
        public string BrowserId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// Gets or sets the visitor.
        /// </summary>
        /// <value>The visitor.</value>
        public Visitor Visitor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// The alert as one &lt;alert .../&gt; element for the post queue: visitor id and browser id
        /// as Base64 attributes, the alert text Base64 encoded as its content.
        /// </summary>
        public string ToQueueXml()
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = document.CreateElement("alert");
            element.SetAttribute("userid", Base64.Encode(Visitor != null ? Visitor.UserId ?? "" : ""));
            element.SetAttribute("browserid", Base64.Encode(BrowserId ?? ""));
            element.InnerText = Base64.Encode(AlertText ?? "");
            return element.OuterXml;
        }
        #endregion
    }
}
