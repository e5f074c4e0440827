using System;
using System.Xml;

namespace RennoVo
{
    /// <summary>
    /// A server filter (for example blocking a visitor): which visitors it matches (IP address,
    /// visitor id, language, each with its own switch), what it does, who made it and until when
    /// it holds.
    /// </summary>
    public class Filter
    {
        private string m_Id;
        private string m_Name;
        private string m_IP;
        private string m_UserID;
        private string m_Language;
        private bool m_ActiveFilterIpAddress;
        private bool m_ActiveFilterUserID;
        private bool m_LanguageActive;
        private bool m_ActiveState;
        private bool m_ExertUponConditionFalse;
        private PostActionType m_PostActionType;
        private object m_TargetType;
        private User m_Creator;
        private User m_Editor;
        private Timestamp m_Created;
        private Timestamp m_ExpireDate;

        /// <summary>
        /// A new filter gets its own id, is active, is created now and does not expire (an
        /// expiry at the Unix epoch, 0, means never).
        /// </summary>
        public Filter()
        {
            m_Id = Guid.NewGuid().ToString("N");
            m_Name = "";
            m_IP = "";
            m_UserID = "";
            m_Language = "";
            m_ActiveState = true;
            m_Created = new Timestamp();
            m_ExpireDate = new Timestamp(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
        }

        public string Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string IP
        {
            get { return m_IP; }
            set { m_IP = value; }
        }

        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        public bool ActiveFilterIpAddress
        {
            get { return m_ActiveFilterIpAddress; }
            set { m_ActiveFilterIpAddress = value; }
        }

        public bool ActiveFilterUserID
        {
            get { return m_ActiveFilterUserID; }
            set { m_ActiveFilterUserID = value; }
        }

        public bool LanguageActive
        {
            get { return m_LanguageActive; }
            set { m_LanguageActive = value; }
        }

        public bool ActiveState
        {
            get { return m_ActiveState; }
            set { m_ActiveState = value; }
        }

        /// <summary>
        /// When true the filter acts on the visitors its conditions do NOT match.
        /// </summary>
        public bool ExertUponConditionFalse
        {
            get { return m_ExertUponConditionFalse; }
            set { m_ExertUponConditionFalse = value; }
        }

        public PostActionType PostActionType
        {
            get { return m_PostActionType; }
            set { m_PostActionType = value; }
        }

        /// <summary>
        /// The object the filter was made for (a visitor, for example); its type name is posted.
        /// </summary>
        public object TargetType
        {
            get { return m_TargetType; }
            set { m_TargetType = value; }
        }

        public User Creator
        {
            get { return m_Creator; }
            set { m_Creator = value; }
        }

        public User Editor
        {
            get { return m_Editor; }
            set { m_Editor = value; }
        }

        public Timestamp Created
        {
            get { return m_Created; }
            set { m_Created = value; }
        }

        public Timestamp ExpireDate
        {
            get { return m_ExpireDate; }
            set { m_ExpireDate = value; }
        }

        /// <summary>
        /// The filter as one &lt;filter .../&gt; element for the post queue; every value is Base64
        /// encoded, switches are "1"/"0" and times are Unix timestamps.
        /// </summary>
        public string ToQueueXml()
        {
            XmlDocument document = new XmlDocument();
            XmlElement element = document.CreateElement("filter");
            element.SetAttribute("id", Base64.Encode(m_Id ?? ""));
            element.SetAttribute("name", Base64.Encode(m_Name ?? ""));
            element.SetAttribute("ip", Base64.Encode(m_IP ?? ""));
            element.SetAttribute("userid", Base64.Encode(m_UserID ?? ""));
            element.SetAttribute("language", Base64.Encode(m_Language ?? ""));
            element.SetAttribute("activeip", Base64.Encode(m_ActiveFilterIpAddress ? "1" : "0"));
            element.SetAttribute("activeuserid", Base64.Encode(m_ActiveFilterUserID ? "1" : "0"));
            element.SetAttribute("activelanguage", Base64.Encode(m_LanguageActive ? "1" : "0"));
            element.SetAttribute("active", Base64.Encode(m_ActiveState ? "1" : "0"));
            element.SetAttribute("exertion", Base64.Encode(m_ExertUponConditionFalse ? "1" : "0"));
            element.SetAttribute("action", Base64.Encode(m_PostActionType.ToString()));
            element.SetAttribute("target", Base64.Encode(m_TargetType != null ? m_TargetType.GetType().Name : ""));
            element.SetAttribute("creator", Base64.Encode(m_Creator != null ? m_Creator.SystemId ?? "" : ""));
            element.SetAttribute("editor", Base64.Encode(m_Editor != null ? m_Editor.SystemId ?? "" : ""));
            element.SetAttribute("created", Base64.Encode((m_Created != null ? m_Created.UnixTimestamp : 0).ToString()));
            element.SetAttribute("expires", Base64.Encode((m_ExpireDate != null ? m_ExpireDate.UnixTimestamp : 0).ToString()));
            return element.OuterXml;
        }
    }
}
