/*
 * Holds what the client knows about one website visitor: identity, contact and location data, the
 * browsers it has open, its page history and its chat conversations. The Column properties supply
 * the text and images shown for the visitor in a list, and several of them return fixed empty text
 * or null. Text such as names, pages and referrer is rebuilt from the browser dictionary each time
 * it is read. Static members are shared by every visitor: the chat queue of user ids that IsQueued
 * checks, the server time difference, the configuration and the image sets.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
	public class Visitor
	{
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
		/// <summary>
		/// Open browsers keyed by string; created in the constructor and exposed without a setter,
		/// so this dictionary instance is kept for the visitor's lifetime.
		/// </summary>
		private Dictionary<string, BrowserItem> m_Browsers;
		/// <summary>
		/// Kept separate from the open browsers; unlike Browsers it can be replaced through its
		/// setter.
		/// </summary>
		private Dictionary<string, BrowserItem> m_History;
		private Language m_Language;
		private Country m_Location;
		/// <summary>
		/// Conversations keyed by object; also read-only through its property, so callers change
		/// its contents and never the dictionary itself.
		/// </summary>
		private Dictionary<object, ExternConversation> m_Conversations;
		private Timestamp m_FirstActive;
		private ChatRequest m_ChatRequest;
		private BrowserItem m_SelectedBrowser;
		private GeoResultType m_GeoResult;
		private static ClientConfiguration m_Config;
		private static ImageList m_CountryFlags;
		private static List<Image> m_StateImages;
		/// <summary>
		/// Queue of waiting user ids shared by all visitors; a visitor counts as queued only if its
		/// UserId string appears here.
		/// </summary>
		private static List<string> m_ChatQueue;
		private static int m_TimeDifference;
		private string m_Browser;
		private string m_ISP;
		private string m_OperatingSystem;
		private bool m_Javascript;
		private bool m_IsBlockedByFilter;
		private Timestamp m_VisitLast;

		/// <summary>
		/// A visitor by its user id, first seen now, with no browsers yet.
		/// </summary>
		public Visitor(string _sessId)
		{
			// All three collections are created here, so the getters and the loops over m_Browsers
			// never see null on a new visitor.
			m_UserId = _sessId;
			m_Browsers = new Dictionary<string, BrowserItem>();
			m_History = new Dictionary<string, BrowserItem>();
			m_Conversations = new Dictionary<object, ExternConversation>();
			m_FirstActive = new Timestamp();
		}

        /// <summary>
        /// Runs once before the first use of the class, so ChatQueue exists before any visitor is
        /// queued; the other statics stay null until they are assigned.
        /// </summary>
        static Visitor()
        {
            m_ChatQueue = new List<string>();
        }

        public static List<Image> StateImages { get { return m_StateImages; } set { m_StateImages = value; } }
        public static ImageList CountryFlags { get { return m_CountryFlags; } set { m_CountryFlags = value; } }
        public BrowserItem SelectedBrowser { get { return m_SelectedBrowser; } set { m_SelectedBrowser = value; } }
        public static ClientConfiguration Config { get { return m_Config; } set { m_Config = value; } }

		/// <summary>
		/// These image columns always show nothing, whatever the visitor's state.
		/// </summary>
		public Image ColumnCountryFlag => null;

		public Image ColumnChat => null;

		public Image ColumnQueued => null;

		public Image ColumnInvitation => null;

		public string ColumnHost => m_Host;

		public string ColumnIP => m_Ip;

		public string ColumnEmail => "";

		public string ColumnCompany => "";

		public string ColumnAreas => "";

		/// <summary>
		/// Recomputed on every read by walking all browsers, so a list that redraws often repeats
		/// this work.
		/// </summary>
		public string ColumnName => GetNames();

		public string ColumnSystem => m_OperatingSystem;

        public string ColumnTimezone => "";

		/// <summary>
		/// Passes a time difference of zero, so the static TimeDifference does not change this
		/// column.
		/// </summary>
		public string ColumnOnlineTime => GetOnlineTime();

		/// <summary>
		/// A visitor with no known country or language shows empty text rather than throwing.
		/// </summary>
		public string ColumnCountry => m_Location != null ? m_Location.ToString() : "";

		public string ColumnLanguage => m_Language != null ? m_Language.ToString() : "";

		public string ColumnPages => GetPages();

		public string ColumnActivity => "";

		public string ColumnResolution => m_Resolution;

		public string ColumnVisits => m_Visits.ToString();

		public string ColumnCity => m_City;

		public string ColumnRegion => m_Region;

        public string ColumnSearchstring => "";

		public string ColumnReferrer => GetFirstReferrer();

		public string ColumnPagesVisited => "";

		public bool QueuedSwitch { get { return m_QueuedSwitch; } set { m_QueuedSwitch = value; } }

		public bool SortingApplied { get { return m_SortingApplied; } set { m_SortingApplied = value; } }

		[Browsable(false)]
		public bool IsOnChatPage { get { return m_IsOnChatPage; } set { m_IsOnChatPage = value; } }

		[Browsable(false)]
		public bool IsOnlyOnChatPage { get { return m_IsOnlyOnChatPage; } set { m_IsOnlyOnChatPage = value; } }

		[Browsable(false)]
		public GeoResultType GeoResult { get { return m_GeoResult; } set { m_GeoResult = value; } }

		[Browsable(false)]
		public bool KeepAlive { get { return m_KeepAlive; } set { m_KeepAlive = value; } }

		[Browsable(false)]
		public int Visits { get { return m_Visits; } set { m_Visits = value; } }

		[Browsable(false)]
		public double Longitude { get { return m_Longitude; } set { m_Longitude = value; } }

		[Browsable(false)]
		public double Latitude { get { return m_Latitude; } set { m_Latitude = value; } }

		[Browsable(false)]
		public ChatRequest ChatRequest { get { return m_ChatRequest; } set { m_ChatRequest = value; } }

		[Browsable(false)]
		public int StatusIndex { get { return m_StatusIndex; } set { m_StatusIndex = value; } }

		[Browsable(false)]
		static public List<string> ChatQueue { get { return m_ChatQueue; } }

		[Browsable(false)]
		public bool HasDeclinedRequest { get { return m_HasDeclinedRequest; } set { m_HasDeclinedRequest = value; } }

		[Browsable(false)]
		public ToolStripButton ActivationButton { get { return m_ActivationButton; } set { m_ActivationButton = value; } }

		[Browsable(false)]
		public object VisitorDetails { get { return m_VisitorDetails; } set { m_VisitorDetails = value; } }

		[Browsable(false)]
		public string UserId { get { return m_UserId; } set { m_UserId = value; } }

		[Browsable(false)]
		public string StatusText { get { return m_StatusText; } set { m_StatusText = value; } }

		[Browsable(false)]
		public string City { get { return m_City; } set { m_City = value; } }

		[Browsable(false)]
		public string Region { get { return m_Region; } set { m_Region = value; } }

		[Browsable(false)]
		public string Fullname { get { return m_Fullname; } set { m_Fullname = value; } }

		[Browsable(false)]
		public string Email { get { return m_Email; } set { m_Email = value; } }

		[Browsable(false)]
		public string Company { get { return m_Company; } set { m_Company = value; } }

		[Browsable(false)]
		public Dictionary<object, ExternConversation> Conversations { get { return m_Conversations; } }

		[Browsable(false)]
		public string Ip { get { return m_Ip; } set { m_Ip = value; } }

		[Browsable(false)]
		public string Host { get { return m_Host; } set { m_Host = value; } }

		[Browsable(false)]
		public string SearchString { get { return m_SearchString; } set { m_SearchString = value; } }

		[Browsable(false)]
		public string Server { get { return m_Server; } set { m_Server = value; } }

		[Browsable(false)]
		public Language Language { get { return m_Language; } set { m_Language = value; } }

		[Browsable(false)]
		public Country Location { get { return m_Location; } set { m_Location = value; } }

		[Browsable(false)]
		public string System { get { return m_System; } set { m_System = value; } }

		[Browsable(false)]
		public string TimezoneOffset { get { return m_TimezoneOffset; } set { m_TimezoneOffset = value; } }

		[Browsable(false)]
		public string Resolution { get { return m_Resolution; } set { m_Resolution = value; } }

		[Browsable(false)]
		public Timestamp FirstActive { get { return m_FirstActive; } set { m_FirstActive = value; } }

		[Browsable(false)]
		public double Level { get { return m_Level; } set { m_Level = value; } }

		[Browsable(false)]
		public double Status { get { return m_Status; } set { m_Status = value; } }

		[Browsable(false)]
		public bool Expired { get { return m_Expired; } set { m_Expired = value; } }

		[Browsable(false)]
        public Dictionary<string, BrowserItem> Browsers { get { return m_Browsers; } }

		[Browsable(false)]
		public Dictionary<string, BrowserItem> History { get { return m_History; } set { m_History = value; } }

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
			// Null entries are skipped, and the loop stops at the first browser whose
			// OverlayChatContainer flag is set.
			if (m_Browsers != null)
				foreach (BrowserItem browser in m_Browsers.Values)
					if (browser != null && browser.OverlayChatContainer)
						return true;
			return false;
		}

		public override string ToString()
		{
			// A visitor without a user id shows as empty text instead of null.
			return m_UserId ?? "";
		}

		/// <summary>
		/// The first of the visitor's open browsers, or null.
		/// </summary>
		public BrowserItem GetFirstBrowser()
		{
			// Returns whatever entry the dictionary enumerates first, which is not a sort order;
			// an empty dictionary gives null.
			foreach (BrowserItem browser in m_Browsers.Values)
				return browser;
			return null;
		}

		public void SetChatPage()
		{
			m_IsOnChatPage = true;
		}

		/// <summary>
		/// True while the visitor waits in the chat queue.
		/// </summary>
		public bool IsQueued()
		{
			// Linear search with string equality over the shared queue, so the user id must match
			// a queued entry exactly.
			return m_ChatQueue.Contains(m_UserId);
		}

		/// <summary>
		/// How long the visitor has been on the website (since FirstActive, corrected by the
		/// server's time difference).
		/// </summary>
		public string GetOnlineTimeText(bool _showSeconds, int _timeDifference)
		{
			// Without a first-active time there is no online time, so empty text is returned.
			if (m_FirstActive == null)
				return "";
			// Example: Now 1000, UnixTimestamp 400 and a time difference of 100 give 1000 - 400 -
			// 100 = 500 seconds, which SecondsToTime formats in the global language before Trim
			// removes surrounding whitespace.
			return Timestamp.SecondsToTime(GlobalResources.Language, Timestamp.Now() - m_FirstActive.UnixTimestamp - _timeDifference, _showSeconds).Trim();
		}

		public string GetOnlineTime()
		{
			// Online time without seconds and without time correction; the list column uses this.
			return GetOnlineTimeText(false, 0);
		}

		public string GetOnlineTimeSeconds()
		{
			// Same as GetOnlineTime but with seconds in the text.
			return GetOnlineTimeText(true, 0);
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
			return m_Language != null ? m_Language.ToString() : "";
		}

		public string GetCountry()
		{
			return m_Location != null ? m_Location.ToString() : "";
		}

		/// <summary>
		/// The page each open browser shows now, separated by commas.
		/// </summary>
		public string GetPages()
		{
			List<string> pages = new List<string>();
			// Browsers without a current page add nothing. With pages a and b this gives "a, b";
			// with no pages it gives empty text.
			foreach (BrowserItem browser in m_Browsers.Values)
				if (browser.GetCurrentPage() != null)
					pages.Add(browser.GetCurrentPage().Url.ToString());
			return string.Join(", ", pages.ToArray());
		}

		/// <summary>
		/// The names the visitor gave in its browsers, separated by commas.
		/// </summary>
		public string GetNames()
		{
			List<string> names = new List<string>();
			// Empty names and repeats are skipped, so browsers named "Ann", "Ann" and "Bo" give
			// "Ann, Bo".
			foreach (BrowserItem browser in m_Browsers.Values)
				if (!string.IsNullOrEmpty(browser.Fullname) && !names.Contains(browser.Fullname))
					names.Add(browser.Fullname);
			return string.Join(", ", names.ToArray());
		}

		/// <summary>
		/// The referrer of the first browser that has one; empty when none has.
		/// </summary>
		public string GetFirstReferrer()
		{
			// Goes in the dictionary's enumeration order and stops at the first browser with a
			// non-null referrer.
			foreach (BrowserItem browser in m_Browsers.Values)
				if (browser.Referrer != null)
					return browser.Referrer.ToString();
			return "";
		}

		public string GetSystemId(BrowserItem _browser)
		{
			return "";
		}

		/// <summary>
		/// Takes the search string of the first browser that came from a search.
		/// </summary>
		public void ResolveSearchString()
		{
			// Stops at the first non-empty search string. When no browser has one, m_SearchString
			// keeps its earlier value instead of being cleared.
			foreach (BrowserItem browser in m_Browsers.Values)
				if (!string.IsNullOrEmpty(browser.SearchString))
				{
					m_SearchString = browser.SearchString;
					return;
				}
		}

		static public BrowserItem GetBrowser(string _systemId, VisitorList _users)
		{
			return null;
		}
	}
}
