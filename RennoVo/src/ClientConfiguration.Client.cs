namespace RennoVo
{
    /// <summary>
    /// The operator client's settings that the main window and its lists read: how long message
    /// center popups stay, how the tray icon announces chats and tickets, spell checking, the
    /// ratings list's order and read state, and whether the free edition is activated.
    /// </summary>
    public partial class ClientConfiguration
    {
        private int m_MessageCenterInternalLoggedOnSeconds = 5;
        private int m_MessageCenterNewCustomerSeconds = 10;
        private int m_MessageCenterNewMessageSeconds = 5;
        private int m_MessageCenterNewVisitorSeconds = 5;
        private int m_MessageCenterNewTicketSeconds = 5;
        private bool m_MessageCenterError = true;
        private bool m_IconChatAnnounce = true;
        private bool m_IconChatBlink = true;
        private bool m_IconTicketAnnounce = true;
        private bool m_IconTicketBlink = true;
        private bool m_UseSpellChecker;
        private bool m_FreeActivated;
        private bool m_VisitorViewAutoSizeColumns;
        private int m_FeedbackViewSortColumn;
        private int m_FeedbackViewSortDirection = 1;
        private int m_FeedbacksReadTime;
        private int[] m_RatingsColumnWidths = new int[0];
        private int[] m_ChatListColumnWidths = new int[0];
        private int[] m_TicketColumnWidths = new int[0];

        [LocalStorage]
        public int MessageCenterInternalLoggedOnSeconds { get { return m_MessageCenterInternalLoggedOnSeconds; } set { m_MessageCenterInternalLoggedOnSeconds = value; } }

        [LocalStorage]
        public int MessageCenterNewCustomerSeconds { get { return m_MessageCenterNewCustomerSeconds; } set { m_MessageCenterNewCustomerSeconds = value; } }

        [LocalStorage]
        public int MessageCenterNewMessageSeconds { get { return m_MessageCenterNewMessageSeconds; } set { m_MessageCenterNewMessageSeconds = value; } }

        [LocalStorage]
        public int MessageCenterNewVisitorSeconds { get { return m_MessageCenterNewVisitorSeconds; } set { m_MessageCenterNewVisitorSeconds = value; } }

        [LocalStorage]
        public int MessageCenterNewTicketSeconds { get { return m_MessageCenterNewTicketSeconds; } set { m_MessageCenterNewTicketSeconds = value; } }

        /// <summary>
        /// A popup announces the first unhandled error of a session.
        /// </summary>
        [LocalStorage]
        public bool MessageCenterError { get { return m_MessageCenterError; } set { m_MessageCenterError = value; } }

        /// <summary>
        /// The tray icon shows a chat icon for a waiting chat message; with IconChatBlink it
        /// alternates with the status icon.
        /// </summary>
        public bool IconChatAnnounce { get { return m_IconChatAnnounce; } set { m_IconChatAnnounce = value; } }

        public bool IconChatBlink { get { return m_IconChatBlink; } set { m_IconChatBlink = value; } }

        /// <summary>
        /// The tray icon shows a ticket icon for a new ticket; with IconTicketBlink it alternates
        /// with the status icon.
        /// </summary>
        public bool IconTicketAnnounce { get { return m_IconTicketAnnounce; } set { m_IconTicketAnnounce = value; } }

        public bool IconTicketBlink { get { return m_IconTicketBlink; } set { m_IconTicketBlink = value; } }

        public bool UseSpellChecker { get { return m_UseSpellChecker; } set { m_UseSpellChecker = value; } }

        /// <summary>
        /// The operator has activated the free edition; without it the trial notice keeps
        /// appearing once the trial has run out and no licence is held.
        /// </summary>
        public bool FreeActivated { get { return m_FreeActivated; } set { m_FreeActivated = value; } }

        [LocalStorage]
        public bool VisitorViewAutoSizeColumns { get { return m_VisitorViewAutoSizeColumns; } set { m_VisitorViewAutoSizeColumns = value; } }

        /// <summary>
        /// The ratings list's sort column, and its direction (1 descending).
        /// </summary>
        public int FeedbackViewSortColumn { get { return m_FeedbackViewSortColumn; } set { m_FeedbackViewSortColumn = value; } }

        public int FeedbackViewSortDirection { get { return m_FeedbackViewSortDirection; } set { m_FeedbackViewSortDirection = value; } }

        /// <summary>
        /// The Unix time up to which ratings count as read.
        /// </summary>
        public int FeedbacksReadTime { get { return m_FeedbacksReadTime; } set { m_FeedbacksReadTime = value; } }

        public int[] RatingsColumnWidths { get { return m_RatingsColumnWidths; } set { m_RatingsColumnWidths = value ?? new int[0]; } }

        public int[] ChatListColumnWidths { get { return m_ChatListColumnWidths; } set { m_ChatListColumnWidths = value ?? new int[0]; } }

        public int[] TicketColumnWidths { get { return m_TicketColumnWidths; } set { m_TicketColumnWidths = value ?? new int[0]; } }
    }
}
