using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RennoVo
{
    /// <summary>
    /// Operator desktop client settings: layout, column widths, chat colours and fonts, alert
    /// sounds, archive and log options, idle and screensaver status, webcam and map preferences.
    /// Values can be read from and written to a file through the FileInfo constructor, Import and
    /// Export.
    /// </summary>
    public partial class ClientConfiguration : Configuration
    {
        private bool m_SelectWelcomeLanguageByBrowser;
        private bool m_CatchClose;
        private bool m_CheckForUpdates;
        private bool m_PlaySoundOnNewExtern;
        private bool m_PlaySoundOnNewPost;
        private bool m_PlaySoundOnNewVisitor;
        private bool m_PlaySoundOnQueued;
        private bool m_PlaySoundExternKeepRinging;
        private bool m_PlaySoundQueuedKeepRinging;
        private bool m_PlaySoundDoBeep;
        private bool m_MessageCenterNewCustomer;
        private bool m_MessageCenterNewVisitor;
        private bool m_MessageCenterNewMessage;
        private bool m_MessageCenterInternalLoggedOn;
        private bool m_ShowUsersInFileViewer;
        private bool m_HintWorkInBackground;
        private bool m_AutoScroll;
        private bool m_ShowServerReactionTime;
        private bool m_ShowConnectionIcon;
        private bool m_AutoAcceptConversations;
        private bool m_AutoSalut;
        private bool m_AutoStart;
        private bool m_AutoAwayOnScreensaver;
        private bool m_ShowFilterHints;
        private bool m_ShowQueueWarning;
        private bool m_ArchiveCustom;
        private bool m_ArchiveCalendar;
        private bool m_ArchiveShowInternalChats;
        private bool m_ArchiveShowExternalChats;
        private bool m_ArchiveShowGroupChats;
        private bool m_WebCamRecording;
        private bool m_WebCamAlwaysOnTop;
        private bool m_MainFormMaximized;
        private bool m_ShowToolTipCapture;
        private bool m_VisitorCenterMaximized;
        private bool m_SaveIPs;
        private bool m_GeoZoomUser;
        private bool m_GeoAutoCenter;
        private bool m_UserGeoTracking;
        private bool m_ClickableURLs;
        private bool m_ShowInTaskbar;
        private bool m_QrdSearch;
        private bool m_ShowRightPanel;
        private bool m_ShowLeftPanel;
        private bool m_ShowBottomPanel;
        private bool m_ChangeStatusByChat;
        private bool m_FixChats;
        private bool m_StripHtmlWhenPasting;
        private bool m_SelectVisitorOnChatSwitch;
        private string m_DataPath;
        private string m_DatabaseSystemLog;
        private string m_DatabaseRatings;
        private string m_DatabaseMessages;
        private string m_DatabaseArchive;
        private string m_DatabaseResources;
        private string m_WebCamDriverName;
        private string m_SoundFileNewMessage;
        private string m_SoundFileNewExtern;
        private string m_SoundFileNewVisitor;
        private string m_SoundFileQueue;
        private string m_ChatFontFace;
        private string m_ChatFontSize;
        private string m_QrdFontFace;
        private string m_QrdFontSize;
        private string m_OMRText;
        private string m_OMRSubject;
        private string m_GeoDefaultLat;
        private string m_GeoDefaultLong;
        private Color m_NameColor;
        private Color m_TextColor;
        private Color m_DateColor;
        private Color m_CPNameColor;
        private Color m_CPDateColor;
        private int m_DeleteArchivePeriodicDays;
        private int m_EntryAmountSystemLog;
        private int m_AutoAwayTime = 5;
        private int m_AutoLogOffSkipTime;
        private int m_ArchiveRowsSite;
        private int m_DatabaseMaximumSize;
        private int m_ArchiveCustomIndex;
        private int m_ArchiveCalendarStart;
        private int m_ArchiveCalendarEnd;
        private int m_WebCamFrameRate;
        private int m_VisitorViewSortColumn;
        private int m_VisitorViewSortDirection;
        private int m_RightControlExpandedWidth;
        private int m_LeftControlWidth;
        private int m_TopControlsHeight;
        private int m_CaptureMaxAmount;
        private int m_CaptureIntervalIndex;
        private int m_ChatMaxLength;
        private int m_GeoDefaultMapStyle;
        private int m_GeoDefaultZoom;
        private int m_ChangeStatusByChatAmount;
        private int[] m_FileViewerColumnWidths;
        private int[] m_VisitorViewColumnWidths;
        private int[] m_ArchiveColumnWidths;
        private int[] m_FilterViewColumnWidths;
        private int[] m_UrlHistoryColumnWidths;
        private int[] m_SystemLogColumnWidths;
        private int[] m_SmileyBoxSize;
        private int[] m_WebCamWindowLocation;
        private int[] m_MainFormWindowLocation;
        private int[] m_WebCamSize;
        private int[] m_MainFormSize;
        private int[] m_VisitorCenterSize;
        private int[] m_ArchiveDatabases;
        private string[] m_VisitorViewColumnNames;
        private bool[] m_VisitorViewColumnVisible;
        /// <summary>
        /// The SortedDictionary keeps welcome entries ordered by key. Its default comparer needs
        /// keys that implement IComparable, and adding mixed key types that cannot be compared with
        /// each other throws InvalidOperationException.
        /// </summary>
        private SortedDictionary<object, Welcome> m_WelcomeTable;
        private Dictionary<object, string> m_GuideUrls;
        private UserStatus m_LastUserStatus;
        private UserStatus m_UserStatusBeforeLogOff;
        private UserStatus m_UserStatusBeforeIdle;
        private UserStatus m_UserStatusBeforeScreen;
        private UserStatus m_ChangeStatusByChatTargetStatus;
        private LinkOrderDirection m_LinkOrderDirection;

        /// <summary>
        /// Properties marked LocalStorage form the set of settings that attribute selects.
        /// Properties without it, such as DatabaseMaximumSize and ChatMaxLength, are left out of
        /// whatever that attribute drives.
        /// </summary>
        [LocalStorage]
        public bool StripHtmlWhenPasting { get { return true; } set { } }
        [LocalStorage]
        public UserStatus UserStatusBeforeIdle { get { return m_UserStatusBeforeIdle; } set { m_UserStatusBeforeIdle = value; } }
        [LocalStorage]
        public UserStatus UserStatusBeforeScreen { get { return m_UserStatusBeforeScreen; } set { m_UserStatusBeforeScreen = value; } }
        [LocalStorage]
        public UserStatus UserStatusBeforeLogOff { get { return m_UserStatusBeforeLogOff; } set { m_UserStatusBeforeLogOff = value; } }
        /// <summary>
        /// Each column-width array holds one width per column. Keep its length and order in step
        /// with the list of columns shown.
        /// </summary>
        [LocalStorage]
        public int[] VisitorViewColumnWidths { get { return null; } set { } }
        /// <summary>
        /// Visibility flags are indexed the same way as VisitorViewColumnNames and
        /// VisitorViewColumnWidths. All three arrays must stay the same length.
        /// </summary>
        [LocalStorage]
        public bool[] VisitorViewColumnVisible { get { return null; } set { } }
        [LocalStorage]
        public bool SelectVisitorOnChatSwitch { get { return true; } set { } }
        [LocalStorage]
        public UserStatus ChangeStatusByChatTargetStatus { get { return default(UserStatus); } set { } }
        [LocalStorage]
        public bool ShowInTaskbar { get { return true; } set { } }
        [LocalStorage]
        public bool ChangeStatusByChat { get { return true; } set { } }
        [LocalStorage]
        public int ChangeStatusByChatAmount { get { return 0; } set { } }
        [LocalStorage]
        public bool ShowRightPanel { get { return true; } set { } }
        [LocalStorage]
        public bool FixChats { get { return true; } set { } }
        [LocalStorage]
        public bool ShowLeftPanel { get { return true; } set { } }
        [LocalStorage]
        public bool ShowBottomPanel { get { return true; } set { } }
        [LocalStorage]
        public string[] VisitorViewColumnNames { get { return null; } set { } }
        [LocalStorage]
        public int[] WebCamSize { get { return null; } set { } }
        [LocalStorage]
        public int[] MainFormSize { get { return null; } set { } }
        [LocalStorage]
        public int[] MainFormWindowLocation { get { return null; } set { } }
        [LocalStorage]
        public int[] VisitorCenterSize { get { return null; } set { } }
        [LocalStorage]
        public int[] ArchiveDatabases { get { return null; } set { } }
        /// <summary>
        /// The misspelled name is what callers and any stored key refer to. Renaming it breaks
        /// both.
        /// </summary>
        [LocalStorage]
        public int[] FileViewerColoumnWidths { get { return null; } set { } }
        [LocalStorage]
        public int[] ArchiveColumnWidths { get { return null; } set { } }
        [LocalStorage]
        public int[] FilterViewColumnWidths { get { return null; } set { } }
        [LocalStorage]
        public int[] UrlHistoryColumnWidths { get { return null; } set { } }
        [LocalStorage]
        public int[] SystemLogColumnWidths { get { return null; } set { } }
        [LocalStorage]
        public int[] WebCamWindowLocation { get { return null; } set { } }
        [LocalStorage]
        public int[] SmileyBoxSize { get { return null; } set { } }
        public int DatabaseMaximumSize { get { return 0; } set { } }
        [LocalStorage]
        public int CaptureDataSets { get { return 0; } set { } }
        [LocalStorage]
        public int GeoMapType { get { return 0; } set { } }
        /// <summary>
        /// Latitude and longitude are held as strings, not numbers. Parse them with an invariant
        /// culture so a comma decimal separator does not change the value.
        /// </summary>
        [LocalStorage]
        public string GeoDefaultLat { get { return ""; } set { } }
        [LocalStorage]
        public string GeoDefaultLong { get { return ""; } set { } }
        [LocalStorage]
        public int GeoDefaultZoom { get { return 0; } set { } }
        [LocalStorage]
        public int CaptureInterval { get { return 0; } set { } }
        [LocalStorage]
        public int LeftControlWidth { get { return 0; } set { } }
        [LocalStorage]
        public int TopControlsHeight { get { return 0; } set { } }
        [LocalStorage]
        public int RightControlExpandedWidth { get { return 0; } set { } }
        public int ChatMaxLength { get { return 0; } set { } }
        [LocalStorage]
        public UserStatus LastUserStatus { get { return m_LastUserStatus; } set { m_LastUserStatus = value; } }
        [LocalStorage]
        public LinkOrderDirection LinkOrderDirection { get { return default(LinkOrderDirection); } set { } }
        public int AutoLogOffSkipTime { get { return 0; } set { } }
        [LocalStorage]
        public int DeleteArchivePeriodicDays { get { return 0; } set { } }
        [LocalStorage]
        public int EntryAmountSystemLog { get { return 0; } set { } }
        /// <summary>
        /// There is no LocalStorage mark here, so this table is left out of the set that attribute
        /// selects.
        /// </summary>
        public SortedDictionary<object, Welcome> WelcomeTable { get { return null; } set { } }
        [LocalStorage]
        public int VisitorViewSortColumn { get { return 0; } set { } }
        [LocalStorage]
        public int VisitorViewSortDirection { get { return 0; } set { } }
        [LocalStorage]
        public bool WebCamRecording { get { return true; } set { } }
        [LocalStorage]
        public bool WebCamAlwaysOnTop { get { return true; } set { } }
        [LocalStorage]
        public bool GeoZoomUser { get { return true; } set { } }
        [LocalStorage]
        public bool QrdSearch { get { return true; } set { } }
        [LocalStorage]
        public bool ClickableURLs { get { return true; } set { } }
        [LocalStorage]
        public bool GeoAutoCenter { get { return true; } set { } }
        [LocalStorage]
        public bool UseGeoTracking { get { return true; } set { } }
        [LocalStorage]
        public bool ShowUsersInFileViewer { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundExternKeepRinging { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundQueuedKeepRinging { get { return true; } set { } }
        [LocalStorage]
        public bool ShowQueueWarning { get { return true; } set { } }
        [LocalStorage]
        public bool ShowFilterHints { get { return true; } set { } }
        [LocalStorage]
        public bool MainFormMaximized { get { return true; } set { } }
        [LocalStorage]
        public bool VisitorCenterMaximized { get { return true; } set { } }
        [LocalStorage]
        public bool ArchiveShowInternalChats { get { return true; } set { } }
        [LocalStorage]
        public bool ArchiveShowExternalChats { get { return true; } set { } }
        [LocalStorage]
        public bool ArchiveShowGroupChats { get { return true; } set { } }
        [LocalStorage]
        public bool SaveIPAndHost { get { return true; } set { } }
        [LocalStorage]
        public bool ShowToolTipCapture { get { return true; } set { } }
        /// <summary>
        /// Color.Empty is not the same as black or transparent. Check IsEmpty to tell that no
        /// colour was chosen.
        /// </summary>
        [LocalStorage]
        public Color MyNameColor { get { return Color.Empty; } set { } }
        [LocalStorage]
        public Color MyTextColor { get { return Color.Empty; } set { } }
        [LocalStorage]
        public Color MyDateColor { get { return Color.Empty; } set { } }
        [LocalStorage]
        public Color ChatPartnerNameColor { get { return Color.Empty; } set { } }
        [LocalStorage]
        public Color ChatPartnerDateColor { get { return Color.Empty; } set { } }
        [LocalStorage]
        public bool SelectWelcomeLanguageByBrowser { get { return true; } set { } }
        [LocalStorage]
        public bool CheckForUpdates { get { return true; } set { } }
        [LocalStorage]
        public bool AutoAwayOnScreensaver { get { return true; } set { } }
        [LocalStorage]
        public bool CatchClose { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundOnNewChat { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundOnNewPost { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundOnNewVisitor { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundOnQueued { get { return true; } set { } }
        [LocalStorage]
        public bool PlaySoundDoBeep { get { return true; } set { } }
        [LocalStorage]
        public bool ShowConnectionIcon { get { return true; } set { } }
        [LocalStorage]
        public bool ShowServerReactionTime { get { return true; } set { } }
        [LocalStorage]
        public bool AutoStart { get { return true; } set { } }
        [LocalStorage]
        public bool AutoWelcome { get { return true; } set { } }
        [LocalStorage]
        public bool AutoAcceptConversations { get { return true; } set { } }
        [LocalStorage]
        public bool AutoScroll { get { return true; } set { } }
        [LocalStorage]
        public bool HintWorkInBackGround { get { return true; } set { } }
        [LocalStorage]
        public bool MessageCenterNewExternChat { get { return true; } set { } }
        [LocalStorage]
        public bool MessageCenterNewVisitor { get { return true; } set { } }
        [LocalStorage]
        public bool MessageCenterNewMessage { get { return true; } set { } }
        [LocalStorage]
        public bool MessageCenterInternalLoggedOn { get { return true; } set { } }
        [LocalStorage]
        public bool ArchiveCustom { get { return true; } set { } }
        [LocalStorage]
        public bool ArchiveCalendar { get { return true; } set { } }

        /// <summary>
        /// This property has no setter, so callers cannot swap in another dictionary. They can only
        /// work through the one returned.
        /// </summary>
        public Dictionary<object, string> GuideUrls { get { return null; } }
        [LocalStorage]
        public string ChatFontFace { get { return ""; } set { } }
        [LocalStorage]
        public string ChatFontSize { get { return ""; } set { } }
        [LocalStorage]
        public string QrdFontFace { get { return ""; } set { } }
        [LocalStorage]
        public string QrdFontSize { get { return ""; } set { } }
        /// <summary>
        /// The Base64Encoded mark applies to free text that may hold line breaks or markup. It is
        /// also set on OMRSubject.
        /// </summary>
        [LocalStorage, Base64Encoded]
        public string OMRText { get { return ""; } set { } }
        [LocalStorage, Base64Encoded]
        public string OMRSubject { get { return ""; } set { } }
        public string DatabaseArchive { get { return ""; } set { } }
        public string DatabaseQRD { get { return ""; } set { } }
        public string DatabaseSystemLog { get { return ""; } set { } }
        public string DatabaseMessages { get { return ""; } set { } }
        [LocalStorage]
        public string DataPath { get { return ""; } set { } }
        public string DatabaseRatings { get { return ""; } set { } }
        [LocalStorage]
        public string WebCamDriverName { get { return ""; } set { } }
        [LocalStorage]
        public string SoundNewMessage { get { return ""; } set { } }
        [LocalStorage]
        public string SoundNewExtern { get { return ""; } set { } }
        [LocalStorage]
        public string SoundNewVisitor { get { return ""; } set { } }
        [LocalStorage]
        public string SoundQueue { get { return ""; } set { } }
        [LocalStorage]
        public int AutoAwayTime { get { return m_AutoAwayTime; } set { m_AutoAwayTime = value; } }
        public int DatabaseRowsSite { get { return 0; } set { } }
        [LocalStorage]
        public int ArchiveCustomIndex { get { return 0; } set { } }
        [LocalStorage]
        public int ArchiveCalendarStart { get { return 0; } set { } }
        [LocalStorage]
        public int ArchiveCalendarEnd { get { return 0; } set { } }
        [LocalStorage]
        public int WebCamFrameRate { get { return 0; } set { } }

        /// <summary>
        /// The NoInlining option keeps this call as its own frame in stack traces and profiling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientConfiguration() : base() { }

        /// <summary>
        /// The file goes in as a FileInfo, so the path is fixed before the call. Whether the file
        /// exists is only checked when it is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientConfiguration(FileInfo _xmlFile) : base() { }

        /// <summary>
        /// Reads settings from the given file into this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Import(FileInfo _xmlFile)
        {
        }

        /// <summary>
        /// Writes the current settings to the given file. Pair it with Import for a round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export(FileInfo _xmlFile)
        {
        }
    }
}
