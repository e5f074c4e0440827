using System;
using System.Collections.Generic;
using System.Xml;

namespace RennoVo
{
	/// <summary>
	/// Binary serialization copies every field below, so any type stored in them must itself be
	/// serializable.
	/// </summary>
	[Serializable()]
	public partial class UserGroup
	{
	    public UserGroup() {}

	    public UserGroup(string _id)
		{
			m_Id = _id;
		}

		/// <summary>
		/// Descriptions are keyed by Language, one text per language.
		/// </summary>
		public UserGroup(UserGroupType _type, string _id, Dictionary<Language, string> _descriptions, Timestamp _date,
			string _email, bool _extern, bool _standard)
		{
			
		}

		public UserGroup(UserGroupType _type, string _id, string _description, Timestamp _date,
			string _email, bool _extern, bool _standard, LanguageList _languages)
		{
			
		}

		/// <summary>
		/// Reserved ids for the virtual groups; real group ids should not reuse these strings.
		/// </summary>
		private const string m_VirtualGroupIdExtern = "everyoneextern";
		private const string m_VirtualGroupIdIntern = "everyoneintern";
		private const string m_VirtualGroupIdOthers = "othergroups";
		private int m_Members;
		private int m_TimeStart;
		/// <summary>
		/// Id, e-mail, descriptions and creation date are held as object and cast back in their
		/// getters, so storing a value of any other type makes the getter throw
		/// InvalidCastException.
		/// </summary>
		private object m_Id;
		private object m_Email;
		private object m_Descriptions;
		private bool m_Extern;
		private bool m_Standard;
		private bool m_Discarded;
		private object m_Created;
		private UserGroupType m_Type;
		/// <summary>
		/// ISO codes of the languages this group serves, and the website (server) ids it works for.
		/// </summary>
		private List<string> m_LanguageGroups = new List<string>();
		private List<string> m_WebsiteGroups = new List<string>();
		private Dictionary<Language, PredefinedMessage> m_PredefinedMessages = new Dictionary<Language, PredefinedMessage>();
		/// <summary>
		/// Id of the outgoing e-mail server the group's ticket replies are sent through.
		/// </summary>
		private string m_TicketEmailOut;

		public static string VirtualGroupIdIntern
		{
			get
			{
				return m_VirtualGroupIdIntern;
			}
		}

		public static string VirtualGroupIdOthers
		{
			get
			{
				return m_VirtualGroupIdOthers;
			}
		}

		public static string VirtualGroupIdExtern
		{
			get
			{
				return m_VirtualGroupIdExtern;
			}
		}

		/// <summary>
		/// Type of the UserGroup object.
		/// </summary>
		public UserGroupType Type
		{
			get
			{
				return m_Type;
			}
			set
			{
			}
		}

		/// <summary>
		/// Id of the UserGroup object.
		/// </summary>
		[LocalStorage]
		public string Id
		{
			get
			{
				// A null field casts to a null string, so callers must allow for a missing id.
				return (string)m_Id;
			}
			set
			{
			}
		}

		[LocalStorage]
		public Dictionary<Language, string> Description
		{
			get
			{
				// Returns the stored dictionary itself, so changes made by callers act on this
				// group.
				return (Dictionary<Language, string>)m_Descriptions;
			}
			set
			{
			}
		}

		/// <summary>
		/// Is the UserGroup object discarded?
		/// </summary>
		public bool Discarded
		{
			get
			{
				return m_Discarded;
			}
			set
			{
			}
		}

		/// <summary>
		/// E-mail of the UserGroup object.
		/// </summary>
		[LocalStorage]
		public string Email
		{
			get
			{
				return (string)m_Email;
			}
			set
			{
			}
		}

		/// <summary>
		/// Created timestamp of the UserGroup object.
		/// </summary>
		public Timestamp Created
		{
			get
			{
				return (Timestamp)m_Created;
			}
			set
			{
			}
		}

		/// <summary>
		/// Is the UserGroup object an external group?
		/// </summary>
		[LocalStorage]
		public bool Extern
		{
			get
			{
				return m_Extern;
			}
			set
			{
			}
		}

		[LocalStorage]
		public int Members
		{
			get
			{
				return m_Members;
			}
			set
			{
			}
		}

		[LocalStorage]
		public int TimeStart
		{
			get
			{
				return m_TimeStart;
			}
			set
			{
			}
		}


		/// <summary>
		/// Is the UserGroup object a standard group?
		/// </summary>
		[LocalStorage]
		public bool Standard
		{
			get
			{
				return m_Standard;
			}
			set
			{
			}
		}

		public List<string> LanguageGroups
		{
			get
			{
				return m_LanguageGroups;
			}
			set
			{
				m_LanguageGroups = value;
			}
		}

		public List<string> WebsiteGroups
		{
			get
			{
				return m_WebsiteGroups;
			}
			set
			{
				m_WebsiteGroups = value;
			}
		}

		public Dictionary<Language, PredefinedMessage> PredefinedMessages
		{
			get
			{
				return m_PredefinedMessages;
			}
			set
			{
				m_PredefinedMessages = value;
			}
		}

		public string TicketEmailOut
		{
			get
			{
				return m_TicketEmailOut;
			}
			set
			{
				m_TicketEmailOut = value;
			}
		}

		/// <summary>
		/// Static factory; takes the element's attributes and the default language ISO code used
		/// for descriptions.
		/// </summary>
		public static UserGroup CreateObjectFromXml(XmlAttributeCollection _attributes, string _isoDefaultLanguage)
		{
			return null;
		}

		public string GetDescription(LanguageList _languages, string _defaultIso)
		{
			return "";
		}

		public string GetDescription()
		{
			return "";
		}

		/// <summary>
		/// This will serialize the user group descriptions
		/// </summary>
		public string SerializeDescriptions()
		{
			return "";
		}

		public static Dictionary<Language, string> DeserializeDescriptions(string _id, string _serialized,
			LanguageList _languages, string _isoDefaultLanguage)
		{
			return null;
		}

		public string GetURLRequestParameter()
		{
			return "";
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
