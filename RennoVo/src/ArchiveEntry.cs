using System;

namespace RennoVo
{
    public class ArchiveEntry
    {
        #region attributes

        /// <summary>
        /// Int the current string of the chat
        /// </summary>
        private object m_HTML;

        /// <summary>
        /// Indicator if the HTML string is GZIP compressed
        /// </summary>
        private bool m_GZIP;

        /// <summary>
        /// Int the type of the archiv entry
        /// </summary>
        private ArchivEntryType m_Type;

        /// <summary>
        /// Int the user involved in this archiv entry
        /// </summary>
        private object m_TargetUser;

        /// <summary>
        /// Int the group involved in this archiv entry
        /// </summary>
        private object m_TargetGroup;

        /// <summary>
        /// The internal system id fo the chat
        /// </summary>
        private object m_InternalSystemId;

        /// <summary>
        /// Int the start date of the chat
        /// </summary>
        private object m_Started;

        /// <summary>
        /// Int the end date of the chat
        /// </summary>
        private object m_Ended;

        /// <summary>
        /// Int the chat id of the chat
        /// </summary>
        private object m_ChatId;

        /// <summary>
        /// The website area (code) the chat was started from
        /// </summary>
        private string m_AreaCode;

        /// <summary>
        /// The voucher the chat was paid with
        /// </summary>
        private string m_VoucherId;

        /// <summary>
        /// Seconds the visitor waited before the chat was accepted
        /// </summary>
        private int m_WaitingTime;

        /// <summary>
        /// The chat as plain text
        /// </summary>
        private string m_Plaintext;
        #endregion

        #region constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArchiveEntry()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArchiveEntry(User _user, UserGroup _group, User _host, string _html)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArchiveEntry(UserGroup _group, string _html)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Int the internal system id of chat
        /// </summary>
        public string InternalSystemId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string)m_InternalSystemId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_InternalSystemId = value; }
        }

        /// <summary>
        /// Int the chat id of the chat
        /// </summary>
        public string ChatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string)m_ChatId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_ChatId = value; }
        }

        /// <summary>
        /// Int the started timestamp
        /// </summary>
        public Timestamp Started
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (Timestamp)m_Started; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_Started = value; }
        }

        /// <summary>
        /// Int the ending timestamp
        /// </summary>
        public Timestamp Ended
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (Timestamp)m_Ended; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_Ended = value; }
        }

        /// <summary>
        /// Int the type of and archive entry
        /// </summary>
        public ArchivEntryType Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_Type; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_Type = value; }
        }

        /// <summary>
        /// Int the current HTML chat string
        /// </summary>
        public string HTML
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string)m_HTML; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_HTML = value; }
        }

        /// <summary>
        /// Get OR sets the indicator if the chat string is gzipcompressed
        /// </summary>
        public bool GZIP
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_GZIP; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_GZIP = value; }
        }

        /// <summary>
        /// Get OR sets the target group of the chat
        /// </summary>
        public UserGroup TargetGroup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (UserGroup)m_TargetGroup; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_TargetGroup = value; }
        }

        /// <summary>
        /// Get OR sets the target user of the chat
        /// </summary>
        public User TargetUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (User)m_TargetUser; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_TargetUser = value; }
        }
        #endregion

        public string AreaCode
        {
            get { return m_AreaCode; }
            set { m_AreaCode = value; }
        }

        public string VoucherId
        {
            get { return m_VoucherId; }
            set { m_VoucherId = value; }
        }

        public int WaitingTime
        {
            get { return m_WaitingTime; }
            set { m_WaitingTime = value; }
        }

        public string Plaintext
        {
            get { return m_Plaintext; }
            set { m_Plaintext = value; }
        }

        /// <summary>
        /// How the chat started and how it ended, as the server numbers them.
        /// </summary>
        public ChatStartResult StartResult
        {
            get { return m_StartResult; }
            set { m_StartResult = value; }
        }
        private ChatStartResult m_StartResult;

        public ChatEndResult EndResult
        {
            get { return m_EndResult; }
            set { m_EndResult = value; }
        }
        private ChatEndResult m_EndResult;

        #region public methods
        /// <summary>
        /// Returns the chat id of the current chat
        /// </summary>
        /// <returns>The chat id</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetChatId()
        {
            return "";
        }

        /// <summary>
        /// Returns a chat id following the same convention the server uses when connecting visitor and staff. 
        /// </summary>
        /// <param name="_internalSystemId">The internal system id of the chat</param>
        /// <param name="_externalSystemId">Teh external system id of the chat</param>
        /// <returns>The chat id</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetChatId(string _internalSystemId, string _externalSystemId)
        {
            return "";
        }
        #endregion
    }
}
