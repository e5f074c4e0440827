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
        #endregion
    }
}
