/*
 * Holds the state kept for one browser of a visitor: its ID, index, request text, status flags,
 * referrer and redirect URLs, the list of pages it visited, the contact details typed in, and
 * custom field values. Nearly every member is a plain field behind a get/set pair with no checks,
 * so callers may store null in any of them. Only Request and CustomFields start with a value, and
 * the history list stays null until it is assigned. GetCurrentPage reads the newest history entry
 * under a lock on that list, and ToString turns the request text into a short tagged fragment.
 */
using System;
using System.Collections.Generic;

namespace RennoVo
{
    public class BrowserItem
    {
        private int m_Index;
        private bool m_Active;
        private bool m_Valid;
        private bool m_New;
        private string m_Request;
        private string m_BrowserID;
        private Uri m_RedirectUrl;
        private Uri m_Referrer;
        private List<HistoryUrl> m_UrlHistory;
        private object m_UploadRequest;
        private string m_Fullname;
        private string m_Email;
        private string m_Company;
        private string m_Phone;
        private string m_SearchString;
        private bool m_OverlayChat;
        private bool m_OverlayChatContainer;
        private Timestamp m_ExitTime;
        /// <summary>
        /// Created empty here, unlike UrlHistory, so callers can add values without assigning a
        /// dictionary first; the setter can still replace it, null included.
        /// </summary>
        private Dictionary<int, List<string>> m_CustomFields = new Dictionary<int, List<string>>();

        /// <summary>
        /// The ID given here is only stored; nothing checks it for null or duplicates.
        /// </summary>
        public BrowserItem(string _id)
        {
            // Request starts as an empty string rather than null, so anything reading it gets a
            // string before any request is stored.
            Request = "";
            BrowserID = _id;
        }

        public List<HistoryUrl> UrlHistory
        {
            get
            {
                return m_UrlHistory;
            }
            set
            {
                m_UrlHistory = value;
            }
        }

        public Uri Referrer
        {
            get
            {
                return m_Referrer;
            }
            set
            {
                m_Referrer = value;
            }
        }

        public object UploadRequest
        {
            get
            {
                return m_UploadRequest;
            }
            set
            {
                m_UploadRequest = value;
            }
        }

        public string BrowserID {
            get
            {
                return m_BrowserID;
            }
            set
            {
                m_BrowserID = value;
            }
        }

        public int Indexer
        {
            get
            {
                return m_Index;
            }
            set
            {
                m_Index = value;
            }
        }

        public Uri RedirectUrl
        {
            get
            {
                return m_RedirectUrl;
            }
            set
            {
                m_RedirectUrl = value;
            }
        }

        public bool Active {
            get
            {
                return m_Active;
            }
            set
            {
                m_Active = value;
            }
        }

        public bool Valid
        {
            get
            {
                return m_Valid;
            }
            set
            {
                m_Valid = value;
            }
        }
        public string Request
        {
            get
            {
                return m_Request;
            }
            set
            {
                m_Request = value;
            }
        }
        public bool New {
            get
            {
                return m_New;
            }
            set
            {
                m_New = value;
            }
        }

        /// <summary>
        /// Name, e-mail, company and phone the visitor entered in this browser.
        /// </summary>
        public string Fullname
        {
            get { return m_Fullname; }
            set { m_Fullname = value; }
        }

        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }

        public string Company
        {
            get { return m_Company; }
            set { m_Company = value; }
        }

        public string Phone
        {
            get { return m_Phone; }
            set { m_Phone = value; }
        }

        /// <summary>
        /// Search words that led the visitor to the site.
        /// </summary>
        public string SearchString
        {
            get { return m_SearchString; }
            set { m_SearchString = value; }
        }

        /// <summary>
        /// True when this browser is an overlay chat window.
        /// </summary>
        public bool OverlayChat
        {
            get { return m_OverlayChat; }
            set { m_OverlayChat = value; }
        }

        /// <summary>
        /// True when the page in this browser holds an overlay chat container.
        /// </summary>
        public bool OverlayChatContainer
        {
            get { return m_OverlayChatContainer; }
            set { m_OverlayChatContainer = value; }
        }

        /// <summary>
        /// When the browser was closed; null while it is open.
        /// </summary>
        public Timestamp ExitTime
        {
            get { return m_ExitTime; }
            set { m_ExitTime = value; }
        }

        /// <summary>
        /// Values of the server's custom input fields, keyed by input index.
        /// </summary>
        public Dictionary<int, List<string>> CustomFields
        {
            get { return m_CustomFields; }
            set { m_CustomFields = value; }
        }

        /// <summary>
        /// Returns the last history entry, taken as the page now shown, or null when the list is
        /// empty; UrlHistory must be assigned first, as locking on a null reference throws.
        /// </summary>
        public HistoryUrl GetCurrentPage()
        {
            // The lock is on the list instance itself, so the count check and the indexing agree
            // only if code that changes the list locks that same instance; once the setter swaps
            // lists, the new list is the one locked.
            lock (m_UrlHistory)
            {
                // With three entries, Count is 3 and index 2, the newest entry, is returned.
                if (m_UrlHistory.Count > 0)
                    return m_UrlHistory[m_UrlHistory.Count - 1];
            }
            return null;
        }

        public override string ToString()
        {
            // With Request "x" this returns ",U:x", and with the initial empty Request it returns
            // ",U:".
            return ",U:" + Request;
        }
    }
}
