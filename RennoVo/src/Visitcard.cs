namespace RennoVo
{
    /// <summary>
    /// Beinhaltet eine Visitcard
    /// </summary>
    public class Visitcard
    {
        #region CtorDefault

        /// <summary>
        /// Erzeugt eine neue Visitcard
        /// </summary>
        public Visitcard()
        {

        }

        #endregion

        #region CtorUnchecked

        /// <summary>
        /// Erzeugt eine neue Visitcard
        /// </summary>
        public Visitcard(string _Firstname, string _Name, string _Email, string _Company, string _Phone, string _Fax, string _group, string _Street, string _City, string _Plz, string _Country, string _Languages, Gender _Gender, string _Comments, string _chatLink)
        {

        }

        #endregion

        #region Importer

        /// <summary>
        /// Erzeugt eine neue Visitcard
        /// </summary>
        public Visitcard(string _content)
        {

        }

        #endregion

        /// <summary>
        /// Text fields are stored as object, while each property exposes string.
        /// </summary>
        private object m_Firstname;
        private object m_Name;
        private object m_Email;
        private object m_Company;
        private object m_Phone;
        private object m_Fax;
        private object m_Group;
        private object m_Street;
        private object m_City;
        private object m_Plz;
        private object m_Country;
        private object m_Languages;
        private object m_Comments;
        private object m_ChatLink;
        private bool m_PublicVisitCard;
        private bool m_VisitCardPicForExtern;
        private Gender m_Gender;
        private string m_UserId;

        /// <summary>
        /// The operator the visitcard belongs to.
        /// </summary>
        public string UserId { get { return m_UserId; } set { m_UserId = value; } }

        private string m_TelMobile;

        /// <summary>
        /// The mobile number (vCard TEL;CELL); the other fields have no place for it.
        /// </summary>
        public string TelMobile { get { return m_TelMobile ?? ""; } set { m_TelMobile = value; } }

        /// <summary>
        /// The card as one &lt;visitcard .../&gt; element for the post queue: the user id Base64
        /// encoded, the vCard text (VisitcardGenerator.Generate) Base64 encoded as its content.
        /// </summary>
        public string ToQueueXml()
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            System.Xml.XmlElement element = document.CreateElement("visitcard");
            element.SetAttribute("userid", Base64.Encode(m_UserId ?? ""));
            element.InnerText = Base64.Encode(VisitcardGenerator.Generate(this));
            return element.OuterXml;
        }

        /// <summary>
        /// Every string property returns an empty string and never null; setters discard their
        /// values.
        /// </summary>
        public string ChatLink { get { return ""; } set { } }

        public string Comments { get { return ""; } set { } }

        /// <summary>
        /// Gender is the only field read back through its property; the setter still ignores
        /// assignments.
        /// </summary>
        public Gender Gender { get { return m_Gender; } set { } }

        public string Firstname { get { return ""; } set { } }

        public string Name { get { return ""; } set { } }

        public string Email { get { return ""; } set { } }

        public string Company { get { return ""; } set { } }

        public string Phone { get { return ""; } set { } }

        public string Fax { get { return ""; } set { } }

        public string Group { get { return ""; } set { } }

        public string Street { get { return ""; } set { } }

        public string City { get { return ""; } set { } }

        public string Country { get { return ""; } set { } }

        public string Plz { get { return ""; } set { } }

        public string Languages { get { return ""; } set { } }

        /// <summary>
        /// Both flags always read true, no matter what is assigned or stored in their fields.
        /// </summary>
        public bool PublicVisitCard { get { return true; } set { } }

        public bool VisitCardPicForExtern { get { return true; } set { } }

        /// <summary>
        /// Any index, including negative or out-of-range values, yields the default Gender.
        /// </summary>
        public static Gender IndexToGender(int _index)
        {
            return default(Gender);
        }
    }
}
