using System.Collections.Generic;

namespace RennoVo
{
    /// <summary>
    /// The site settings that the server administration's configuration dialog (ServerConfiguration)
    /// shows and edits beside the ones the configuration file carries.
    /// </summary>
    public partial class PhpConfig
    {
        public bool Deactivated { get; set; }
        public bool StatisticMode { get; set; }
        public bool VisitorMonitoringActive { get; set; }
        public bool CloseTicketsOnReply { get; set; }
        public bool UseOnlyDefaultLanguage { get; set; }
        public string PHPIPServerParam { get; set; }
        public int InactivityTime { get; set; }
        public List<CommercialChatTicketType> ComChatTypes { get; set; } = new List<CommercialChatTicketType>();
        public List<CommercialChatTicketPaymentProvider> ComChatProviders { get; set; } = new List<CommercialChatTicketPaymentProvider>();
        public bool ComChatsShowVAT { get; set; }
        public int ComChatsVAT { get; set; }
        public int RatingDropDownTime { get; set; }
        public bool SellChatTicketsThroughRennoVo { get; set; }
        public bool BlacklistDomains { get; set; }
        public string Domains { get; set; } = string.Empty;
        // a field of Import's names, which the server's maxqueuewaitingtime sets
        private int m_MaxQueueWaitingTime;
        public int MaxQueueWaitingTime
        {
            get { return m_MaxQueueWaitingTime; }
            set { m_MaxQueueWaitingTime = value; }
        }
        public bool CopyOfflineMessageToSender { get; set; }
        public bool DeleteChats { get; set; }
        public int DeleteChatsTime { get; set; }
        public bool DeleteBotChats { get; set; }
        public int DeleteBotChatsTime { get; set; }
        public bool DeactivateTicketsForBotChats { get; set; }
        public bool DeleteRatings { get; set; }
        public int DeleteRatingsTime { get; set; }
        public bool DeleteTickets { get; set; }
        public int DeleteTicketMessagesTime { get; set; }
        public bool OpenOfflineMessagesAsPopup { get; set; }
        public bool OfflineChatMessagesGroups { get; set; }
        public TicketEmailForwarding TicketEmailForwarding { get; set; }
        public string CronJobAccessId { get; set; }
        public bool CronJobSystem { get; set; }
        public bool ChatTranscriptBOTS { get; set; }
        public bool ChatTranscriptToOperator { get; set; }
        public bool ChatTranscriptToGroup { get; set; }
        public int SimultaneousChats { get; set; }
        public int BacklinkIndex { get; set; }
        public string BacklinkTitle { get; set; }
        public string BacklinkUrl { get; set; }
        public bool HideVisitorsWithJavascriptDeactivated { get; set; }
        public string Timezone { get; set; } = string.Empty;
        public bool RequireHTTPS { get; set; }
        public string CarrierInvitationLogo { get; set; }
        public int ShowWaitingMessage { get; set; }
        public Invitation Invitation { get; set; } = new Invitation();
        public string TranslationAPIKey { get; set; } = string.Empty;
        public bool UserCanRefuseEditEmailInChat { get; set; }
        public bool ShowQueueInfo { get; set; }
        public AutoDataClearance AutoDataClearanceType { get; set; }
        public bool SPAMFilterActive { get; set; }
        public bool SPAMFilterChats { get; set; }
        public bool SPAMFilterTickets { get; set; }
        public string SPAMFilterValues { get; set; }
        public List<EmailIncomingServer> IncomingServers { get; set; } = new List<EmailIncomingServer>();
        public string GeoTrackingActivationId { get; set; }
        public bool UseNGL { get; set; }
        public bool UseSTR { get; set; }
        public List<string> CustomStartpages { get; set; } = new List<string>();

        /// <summary>
        /// The timeout that belongs to a poll frequency, of the tracking (_track) or of the clients.
        /// </summary>
        public int CalculateTimeout(int _value, bool _track)
        {
            return CalculateTimeout(_value);
        }
    }
}
