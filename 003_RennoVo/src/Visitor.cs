using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
	public class Visitor
	{
		/// <summary>
		/// Per-visitor state. The statics further down (configuration, flag images, state images,
		/// chat queue) are shared by all visitors.
		/// </summary>
		private string m_UserId;
		private string m_Fullname;
		private string m_Email;
		private string m_Company;
		private string m_Host;
		private string m_Server;
		private string m_StatusText;
		private string m_Ip;
		private string m_System;
		private string m_Resolution;
		private string m_TimezoneOffset;
		private string m_City;
		private string m_Region;
		private string m_SearchString;
		private double m_Level;
		private double m_Status;
		private double m_Latitude;
		private double m_Longitude;
		private object m_VisitorDetails;
		private bool m_Expired;
		private bool m_HasDeclinedRequest;
		private bool m_HasAcceptedRequest;
		private bool m_QueuedSwitch;
		private bool m_KeepAlive;
		private bool m_SortingApplied;
		private bool m_IsOnChatPage;
		private bool m_IsOnlyOnChatPage;
		private int m_StatusIndex;
		private int m_Visits;
		private ToolStripButton m_ActivationButton;
		private Dictionary<string, BrowserItem> m_Browsers;
		private Dictionary<string, BrowserItem> m_History;
		private Language m_Language;
		private Country m_Location;
		private Dictionary<object, ExternConversation> m_Conversations;
		private Timestamp m_FirstActive;
		private ChatRequest m_ChatRequest;
		private BrowserItem m_SelectedBrowser;
		private GeoResultType m_GeoResult;
		private static ClientConfiguration m_Config;
		private static ImageList m_CountryFlags;
		private static List<Image> m_StateImages;
		private static List<string> m_ChatQueue;
		private static int m_TimeDifference;
		private string m_Browser;
		private string m_ISP;
		private string m_OperatingSystem;
		private bool m_Javascript;
		private bool m_IsBlockedByFilter;
		private Timestamp m_VisitLast;

		/// <summary>
		/// The session id passed in here is not stored by this constructor.
		/// </summary>
		public Visitor(string _sessId)
		{
		}

        /// <summary>
        /// Runs once, before the first Visitor is created or any static member is used, so the
        /// shared chat queue exists before anything can add to it.
        /// </summary>
        static Visitor()
        {
            // One list for the whole client, shared by every Visitor instance rather than kept per
            // visitor.
            m_ChatQueue = new List<string>();
        }

        public static List<Image> StateImages { get => null; set => _ = value; }
        public static ImageList CountryFlags { get => null; set => _ = value; }
        public BrowserItem SelectedBrowser { get => null; set => _ = value; }
        public static ClientConfiguration Config { get => null; set => _ = value; }

		/// <summary>
		/// The Column* members give one icon or text per column of the visitor list, so the list
		/// can bind to a Visitor directly.
		/// </summary>
		public Image ColumnCountryFlag => null;

		public Image ColumnChat => null;

		public Image ColumnQueued => null;

		public Image ColumnInvitation => null;

		public string ColumnHost => "";

		public string ColumnIP => "";

		public string ColumnEmail => "";

		public string ColumnCompany => "";

		public string ColumnAreas => "";

		public string ColumnName => "";

		public string ColumnSystem => "";

        public string ColumnTimezone => "";

		public string ColumnOnlineTime => "";

		public string ColumnCountry => "";

		public string ColumnLanguage => "";

		public string ColumnPages => "";

		public string ColumnActivity => "";

		public string ColumnResolution => "";

		public string ColumnVisits => "";

		public string ColumnCity => "";

		public string ColumnRegion => "";

        public string ColumnSearchstring => "";

		public string ColumnReferrer => "";

		public string ColumnPagesVisited => "";

		public bool QueuedSwitch { get => true; set => _ = value; }

		public bool SortingApplied { get => true; set => _ = value; }

		/// <summary>
		/// Browsable(false) keeps this and the members below out of a PropertyGrid, so only the
		/// Column* members and the unmarked flags show there.
		/// </summary>
		[Browsable(false)]
		public bool IsOnChatPage { get => true; set => _ = value; }

		[Browsable(false)]
		public bool IsOnlyOnChatPage { get => true; set => _ = value; }

		[Browsable(false)]
		public GeoResultType GeoResult { get => 0; set => _ = value; }

		[Browsable(false)]
		public bool KeepAlive { get => true; set => _ = value; }

		[Browsable(false)]
		public int Visits { get => 0; set => _ = value; }

		[Browsable(false)]
		public double Longitude { get => 0; set => _ = value; }

		[Browsable(false)]
		public double Latitude { get => 0; set => _ = value; }

		[Browsable(false)]
		public ChatRequest ChatRequest { get => null; set => _ = value; }

		[Browsable(false)]
		public int StatusIndex { get => 0; set => _ = value; }

		[Browsable(false)]
		static public List<string> ChatQueue { get => null; }

		[Browsable(false)]
		public bool HasDeclinedRequest { get => true; set => _ = value; }

		[Browsable(false)]
		public ToolStripButton ActivationButton { get => null; set => _ = value; }

		[Browsable(false)]
		public object VisitorDetails { get => null; set => _ = value; }

		[Browsable(false)]
		public string UserId { get => ""; set => _ = value; }

		[Browsable(false)]
		public string StatusText { get => ""; set => _ = value; }

		[Browsable(false)]
		public string City { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Region { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Fullname { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Email { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Company { get => ""; set => _ = value; }

		[Browsable(false)]
		public Dictionary<object, ExternConversation> Conversations { get => null; }

		[Browsable(false)]
		public string Ip { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Host { get => ""; set => _ = value; }

		[Browsable(false)]
		public string SearchString { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Server { get => ""; set => _ = value; }

		[Browsable(false)]
		public Language Language { get => null; set => _ = value; }

		[Browsable(false)]
		public Country Location { get => null; set => _ = value; }

		[Browsable(false)]
		public string System { get => ""; set => _ = value; }

		[Browsable(false)]
		public string TimezoneOffset { get => ""; set => _ = value; }

		[Browsable(false)]
		public string Resolution { get => ""; set => _ = value; }

		[Browsable(false)]
		public Timestamp FirstActive { get => null; set => _ = value; }

		[Browsable(false)]
		public double Level { get => 0; set => _ = value; }

		[Browsable(false)]
		public double Status { get => 0; set => _ = value; }

		[Browsable(false)]
		public bool Expired { get => true; set => _ = value; }

		[Browsable(false)]
        public Dictionary<string, BrowserItem> Browsers => null;

		[Browsable(false)]
		public Dictionary<string, BrowserItem> History { get => null; set => _ = value; }

		/// <summary>
		/// Seconds the server's clock differs from the client's; shared by every visitor.
		/// </summary>
		public static int TimeDifference
		{
			get { return m_TimeDifference; }
			set { m_TimeDifference = value; }
		}

		[Browsable(false)]
		public string Browser { get { return m_Browser; } set { m_Browser = value; } }

		[Browsable(false)]
		public string ISP { get { return m_ISP; } set { m_ISP = value; } }

		[Browsable(false)]
		public string OperatingSystem { get { return m_OperatingSystem; } set { m_OperatingSystem = value; } }

		[Browsable(false)]
		public bool Javascript { get { return m_Javascript; } set { m_Javascript = value; } }

		/// <summary>
		/// True when a server filter blocks this visitor.
		/// </summary>
		[Browsable(false)]
		public bool IsBlockedByFilter { get { return m_IsBlockedByFilter; } set { m_IsBlockedByFilter = value; } }

		/// <summary>
		/// When the visitor was last seen.
		/// </summary>
		[Browsable(false)]
		public Timestamp VisitLast { get { return m_VisitLast; } set { m_VisitLast = value; } }

		/// <summary>
		/// True when one of the visitor's open browsers holds an overlay chat window.
		/// </summary>
		public bool HasOverlayWindow()
		{
			if (m_Browsers != null)
				foreach (BrowserItem browser in m_Browsers.Values)
					if (browser != null && browser.OverlayChatContainer)
						return true;
			return false;
		}

		public override string ToString()
		{
			return "";
		}

		public BrowserItem GetFirstBrowser()
		{
			return null;
		}

		public void SetChatPage()
		{
		}

		public bool IsQueued()
		{
			return true;
		}

		public string GetOnlineTimeText(bool _showSeconds, int _timeDifference)
		{
			return "";
		}

		public string GetOnlineTime()
		{
			return "";
		}

		public string GetOnlineTimeSeconds()
		{
			return "";
		}

		public string GetActivity()
		{
			return "";
		}

		public string GetAreas()
		{
			return "";
		}

		public string GetLanguage()
		{
			return "";
		}

		public string GetCountry()
		{
			return "";
		}

		public string GetPages()
		{
			return "";
		}

		public string GetNames()
		{
			return "";
		}

		public string GetFirstReferrer()
		{
			return "";
		}

		public string GetSystemId(BrowserItem _browser)
		{
			return "";
		}

		public void ResolveSearchString()
		{
		}

		static public BrowserItem GetBrowser(string _systemId, VisitorList _users)
		{
			return null;
		}
	}
}
