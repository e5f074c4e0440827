/*
 * Holds the operator client's settings and moves them to and from an XML file. The field
 * initializers set the defaults. Properties marked LocalStorage are the settings that Export and
 * Import carry. Export turns each such value into invariant-culture text and writes it as an
 * attribute of one root element, keyed by the property name in lower case. Import reads those
 * attributes back and converts each one through ParseValue, overwriting only the properties whose
 * attribute is present. The FileInfo constructor builds the defaults first and then runs Import on
 * that file, so settings the file does not mention keep their defaults.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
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
        /// <summary>
        /// Every bool setting in this block starts as true. Import sets a property only when its
        /// attribute is present, so a file without that attribute leaves the value true.
        /// </summary>
        private bool m_SelectWelcomeLanguageByBrowser = true;
        private bool m_CatchClose = true;
        private bool m_CheckForUpdates = true;
        private bool m_PlaySoundOnNewExtern = true;
        private bool m_PlaySoundOnNewPost = true;
        private bool m_PlaySoundOnNewVisitor = true;
        private bool m_PlaySoundOnQueued = true;
        private bool m_PlaySoundExternKeepRinging = true;
        private bool m_PlaySoundQueuedKeepRinging = true;
        private bool m_PlaySoundDoBeep = true;
        private bool m_MessageCenterNewCustomer = true;
        private bool m_MessageCenterNewVisitor = true;
        private bool m_MessageCenterNewMessage = true;
        private bool m_MessageCenterInternalLoggedOn = true;
        private bool m_ShowUsersInFileViewer = true;
        private bool m_HintWorkInBackground = true;
        private bool m_AutoScroll = true;
        private bool m_ShowServerReactionTime = true;
        private bool m_ShowConnectionIcon = true;
        private bool m_AutoAcceptConversations = true;
        private bool m_AutoSalut = true;
        private bool m_AutoStart = true;
        private bool m_AutoAwayOnScreensaver = true;
        private bool m_ShowFilterHints = true;
        private bool m_ShowQueueWarning = true;
        private bool m_ArchiveCustom = true;
        private bool m_ArchiveCalendar = true;
        private bool m_ArchiveShowInternalChats = true;
        private bool m_ArchiveShowExternalChats = true;
        private bool m_ArchiveShowGroupChats = true;
        private bool m_WebCamRecording = true;
        private bool m_WebCamAlwaysOnTop = true;
        private bool m_MainFormMaximized = true;
        private bool m_ShowToolTipCapture = true;
        private bool m_VisitorCenterMaximized = true;
        private bool m_SaveIPs = true;
        private bool m_GeoZoomUser = true;
        private bool m_GeoAutoCenter = true;
        private bool m_UserGeoTracking = true;
        private bool m_ClickableURLs = true;
        private bool m_ShowInTaskbar = true;
        private bool m_QrdSearch = true;
        private bool m_ShowRightPanel = true;
        private bool m_ShowLeftPanel = true;
        private bool m_ShowBottomPanel = true;
        private bool m_ChangeStatusByChat = true;
        private bool m_FixChats = true;
        private bool m_StripHtmlWhenPasting = true;
        private bool m_SelectVisitorOnChatSwitch = true;
        /// <summary>
        /// DataPath starts as an empty string, not null. Export therefore still writes it, as an
        /// empty attribute, and ParseValue's string case returns that empty text unchanged on
        /// Import.
        /// </summary>
        private string m_DataPath = "";
        private string m_DatabaseSystemLog;
        private string m_DatabaseRatings;
        private string m_DatabaseMessages;
        private string m_DatabaseArchive;
        private string m_DatabaseResources;
        /// <summary>
        /// These string settings start as empty strings, so Export writes each one even before a
        /// user chooses a value. Only null values are skipped.
        /// </summary>
        private string m_WebCamDriverName = "";
        private string m_SoundFileNewMessage = "";
        private string m_SoundFileNewExtern = "";
        private string m_SoundFileNewVisitor = "";
        private string m_SoundFileQueue = "";
        private string m_ChatFontFace = "";
        private string m_ChatFontSize = "";
        private string m_QrdFontFace = "";
        private string m_QrdFontSize = "";
        private string m_OMRText = "";
        private string m_OMRSubject = "";
        private string m_GeoDefaultLat = "";
        private string m_GeoDefaultLong = "";
        /// <summary>
        /// Colour fields start as default(Color), which equals Color.Empty. Export writes them as
        /// ToArgb numbers.
        /// </summary>
        private Color m_NameColor;
        private Color m_TextColor;
        private Color m_DateColor;
        private Color m_CPNameColor;
        private Color m_CPDateColor;
        /// <summary>
        /// Integer settings start at 0, except AutoAwayTime, whose field starts at 5.
        /// </summary>
        private int m_DeleteArchivePeriodicDays;
        private int m_EntryAmountSystemLog;
        /// <summary>
        /// The 5 stays in place unless the file carries an "autoawaytime" attribute that parses as
        /// an int.
        /// </summary>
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
        /// <summary>
        /// Array settings start as null. Export skips null values, so no attribute is written for
        /// an array until a caller assigns one. After Import the field stays null if the file has
        /// no attribute for it.
        /// </summary>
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
        /// <summary>
        /// Names and visibility flags are parsed element by element. The text "True,False" becomes
        /// a bool[] of length 2.
        /// </summary>
        private string[] m_VisitorViewColumnNames;
        private bool[] m_VisitorViewColumnVisible;
        /// <summary>
        /// The SortedDictionary keeps welcome entries ordered by key. Its default comparer needs
        /// keys that implement IComparable, and adding mixed key types that cannot be compared with
        /// each other throws InvalidOperationException.
        /// </summary>
        private SortedDictionary<object, Welcome> m_WelcomeTable;
        private Dictionary<object, string> m_GuideUrls;
        /// <summary>
        /// These start as default(UserStatus). Export writes Convert.ToString of the value, and
        /// Import hands the text to ParseValue.
        /// </summary>
        private UserStatus m_LastUserStatus;
        private UserStatus m_UserStatusBeforeLogOff;
        private UserStatus m_UserStatusBeforeIdle;
        private UserStatus m_UserStatusBeforeScreen;
        private UserStatus m_ChangeStatusByChatTargetStatus;
        /// <summary>
        /// This also starts as its type's default value until it is set or imported.
        /// </summary>
        private LinkOrderDirection m_LinkOrderDirection;

        /// <summary>
        /// Properties marked LocalStorage form the set of settings that attribute selects.
        /// Properties without it, such as DatabaseMaximumSize and ChatMaxLength, are left out of
        /// whatever that attribute drives.
        /// </summary>
        [LocalStorage]
        public bool StripHtmlWhenPasting { get { return m_StripHtmlWhenPasting; } set { m_StripHtmlWhenPasting = value; } }
        /// <summary>
        /// The attribute key comes from the property name, not the field name, so this one reads
        /// and writes "userstatusbeforeidle".
        /// </summary>
        [LocalStorage]
        public UserStatus UserStatusBeforeIdle { get { return m_UserStatusBeforeIdle; } set { m_UserStatusBeforeIdle = value; } }
        /// <summary>
        /// Like the other settings, a value that ParseValue rejects with a format, argument or
        /// overflow error leaves the current value in place.
        /// </summary>
        [LocalStorage]
        public UserStatus UserStatusBeforeScreen { get { return m_UserStatusBeforeScreen; } set { m_UserStatusBeforeScreen = value; } }
        [LocalStorage]
        public UserStatus UserStatusBeforeLogOff { get { return m_UserStatusBeforeLogOff; } set { m_UserStatusBeforeLogOff = value; } }
        /// <summary>
        /// Each column-width array holds one width per column. Keep its length and order in step
        /// with the list of columns shown.
        /// </summary>
        [LocalStorage]
        public int[] VisitorViewColumnWidths { get { return m_VisitorViewColumnWidths; } set { m_VisitorViewColumnWidths = value; } }
        /// <summary>
        /// Visibility flags are indexed the same way as VisitorViewColumnNames and
        /// VisitorViewColumnWidths. All three arrays must stay the same length.
        /// </summary>
        [LocalStorage]
        public bool[] VisitorViewColumnVisible { get { return m_VisitorViewColumnVisible; } set { m_VisitorViewColumnVisible = value; } }
        /// <summary>
        /// Bool settings are written as "True" or "False" and read back by Convert.ChangeType. Text
        /// such as "yes" throws FormatException, which Import catches, keeping the old value.
        /// </summary>
        [LocalStorage]
        public bool SelectVisitorOnChatSwitch { get { return m_SelectVisitorOnChatSwitch; } set { m_SelectVisitorOnChatSwitch = value; } }
        [LocalStorage]
        public UserStatus ChangeStatusByChatTargetStatus { get { return m_ChangeStatusByChatTargetStatus; } set { m_ChangeStatusByChatTargetStatus = value; } }
        [LocalStorage]
        public bool ShowInTaskbar { get { return m_ShowInTaskbar; } set { m_ShowInTaskbar = value; } }
        [LocalStorage]
        public bool ChangeStatusByChat { get { return m_ChangeStatusByChat; } set { m_ChangeStatusByChat = value; } }
        /// <summary>
        /// An empty or non-numeric "changestatusbychatamount" attribute throws FormatException. A
        /// number outside the int range throws OverflowException. In both cases Import keeps the
        /// current value.
        /// </summary>
        [LocalStorage]
        public int ChangeStatusByChatAmount { get { return m_ChangeStatusByChatAmount; } set { m_ChangeStatusByChatAmount = value; } }
        [LocalStorage]
        public bool ShowRightPanel { get { return m_ShowRightPanel; } set { m_ShowRightPanel = value; } }
        [LocalStorage]
        public bool FixChats { get { return m_FixChats; } set { m_FixChats = value; } }
        [LocalStorage]
        public bool ShowLeftPanel { get { return m_ShowLeftPanel; } set { m_ShowLeftPanel = value; } }
        [LocalStorage]
        public bool ShowBottomPanel { get { return m_ShowBottomPanel; } set { m_ShowBottomPanel = value; } }
        /// <summary>
        /// The names are joined with commas into one attribute on Export, and ParseValue splits
        /// them on commas on Import.
        /// </summary>
        [LocalStorage]
        public string[] VisitorViewColumnNames { get { return m_VisitorViewColumnNames; } set { m_VisitorViewColumnNames = value; } }
        /// <summary>
        /// Int arrays round trip as comma-joined text. {640, 480} is written as "640,480" and read
        /// back as an int[] of length 2.
        /// </summary>
        [LocalStorage]
        public int[] WebCamSize { get { return m_WebCamSize; } set { m_WebCamSize = value; } }
        [LocalStorage]
        public int[] MainFormSize { get { return m_MainFormSize; } set { m_MainFormSize = value; } }
        [LocalStorage]
        public int[] MainFormWindowLocation { get { return m_MainFormWindowLocation; } set { m_MainFormWindowLocation = value; } }
        [LocalStorage]
        public int[] VisitorCenterSize { get { return m_VisitorCenterSize; } set { m_VisitorCenterSize = value; } }
        /// <summary>
        /// An empty array is written as an empty attribute, and ParseValue turns that back into a
        /// zero-length int[] rather than null.
        /// </summary>
        [LocalStorage]
        public int[] ArchiveDatabases { get { return m_ArchiveDatabases; } set { m_ArchiveDatabases = value; } }
        /// <summary>
        /// The misspelled name is what callers and any stored key refer to. Renaming it breaks
        /// both.
        /// </summary>
        [LocalStorage]
        public int[] FileViewerColoumnWidths { get { return m_FileViewerColumnWidths; } set { m_FileViewerColumnWidths = value; } }
        [LocalStorage]
        public int[] ArchiveColumnWidths { get { return m_ArchiveColumnWidths; } set { m_ArchiveColumnWidths = value; } }
        [LocalStorage]
        public int[] FilterViewColumnWidths { get { return m_FilterViewColumnWidths; } set { m_FilterViewColumnWidths = value; } }
        [LocalStorage]
        public int[] UrlHistoryColumnWidths { get { return m_UrlHistoryColumnWidths; } set { m_UrlHistoryColumnWidths = value; } }
        /// <summary>
        /// As with the other arrays, one element that fails to parse makes ParseValue throw, so the
        /// whole array keeps its previous value.
        /// </summary>
        [LocalStorage]
        public int[] SystemLogColumnWidths { get { return m_SystemLogColumnWidths; } set { m_SystemLogColumnWidths = value; } }
        [LocalStorage]
        public int[] WebCamWindowLocation { get { return m_WebCamWindowLocation; } set { m_WebCamWindowLocation = value; } }
        [LocalStorage]
        public int[] SmileyBoxSize { get { return m_SmileyBoxSize; } set { m_SmileyBoxSize = value; } }
        public int DatabaseMaximumSize { get { return 0; } set { } }
        [LocalStorage]
        public int CaptureDataSets { get { return m_CaptureMaxAmount; } set { m_CaptureMaxAmount = value; } }
        [LocalStorage]
        public int GeoMapType { get { return m_GeoDefaultMapStyle; } set { m_GeoDefaultMapStyle = value; } }
        /// <summary>
        /// Latitude and longitude are held as strings, not numbers. Parse them with an invariant
        /// culture so a comma decimal separator does not change the value.
        /// </summary>
        [LocalStorage]
        public string GeoDefaultLat { get { return m_GeoDefaultLat; } set { m_GeoDefaultLat = value; } }
        /// <summary>
        /// Held as text, so Export writes it and Import reads it back verbatim through ParseValue's
        /// string case.
        /// </summary>
        [LocalStorage]
        public string GeoDefaultLong { get { return m_GeoDefaultLong; } set { m_GeoDefaultLong = value; } }
        [LocalStorage]
        public int GeoDefaultZoom { get { return m_GeoDefaultZoom; } set { m_GeoDefaultZoom = value; } }
        [LocalStorage]
        public int CaptureInterval { get { return m_CaptureIntervalIndex; } set { m_CaptureIntervalIndex = value; } }
        [LocalStorage]
        public int LeftControlWidth { get { return m_LeftControlWidth; } set { m_LeftControlWidth = value; } }
        [LocalStorage]
        public int TopControlsHeight { get { return m_TopControlsHeight; } set { m_TopControlsHeight = value; } }
        [LocalStorage]
        public int RightControlExpandedWidth { get { return m_RightControlExpandedWidth; } set { m_RightControlExpandedWidth = value; } }
        public int ChatMaxLength { get { return 0; } set { } }
        [LocalStorage]
        public UserStatus LastUserStatus { get { return m_LastUserStatus; } set { m_LastUserStatus = value; } }
        [LocalStorage]
        public LinkOrderDirection LinkOrderDirection { get { return m_LinkOrderDirection; } set { m_LinkOrderDirection = value; } }
        public int AutoLogOffSkipTime { get { return 0; } set { } }
        [LocalStorage]
        public int DeleteArchivePeriodicDays { get { return m_DeleteArchivePeriodicDays; } set { m_DeleteArchivePeriodicDays = value; } }
        [LocalStorage]
        public int EntryAmountSystemLog { get { return m_EntryAmountSystemLog; } set { m_EntryAmountSystemLog = value; } }
        /// <summary>
        /// There is no LocalStorage mark here, so this table is left out of the set that attribute
        /// selects.
        /// </summary>
        public SortedDictionary<object, Welcome> WelcomeTable { get { return null; } set { } }
        [LocalStorage]
        public int VisitorViewSortColumn { get { return m_VisitorViewSortColumn; } set { m_VisitorViewSortColumn = value; } }
        [LocalStorage]
        public int VisitorViewSortDirection { get { return m_VisitorViewSortDirection; } set { m_VisitorViewSortDirection = value; } }
        [LocalStorage]
        public bool WebCamRecording { get { return m_WebCamRecording; } set { m_WebCamRecording = value; } }
        [LocalStorage]
        public bool WebCamAlwaysOnTop { get { return m_WebCamAlwaysOnTop; } set { m_WebCamAlwaysOnTop = value; } }
        [LocalStorage]
        public bool GeoZoomUser { get { return m_GeoZoomUser; } set { m_GeoZoomUser = value; } }
        [LocalStorage]
        public bool QrdSearch { get { return m_QrdSearch; } set { m_QrdSearch = value; } }
        [LocalStorage]
        public bool ClickableURLs { get { return m_ClickableURLs; } set { m_ClickableURLs = value; } }
        [LocalStorage]
        public bool GeoAutoCenter { get { return m_GeoAutoCenter; } set { m_GeoAutoCenter = value; } }
        [LocalStorage]
        public bool UseGeoTracking { get { return m_UserGeoTracking; } set { m_UserGeoTracking = value; } }
        [LocalStorage]
        public bool ShowUsersInFileViewer { get { return m_ShowUsersInFileViewer; } set { m_ShowUsersInFileViewer = value; } }
        [LocalStorage]
        public bool PlaySoundExternKeepRinging { get { return m_PlaySoundExternKeepRinging; } set { m_PlaySoundExternKeepRinging = value; } }
        [LocalStorage]
        public bool PlaySoundQueuedKeepRinging { get { return m_PlaySoundQueuedKeepRinging; } set { m_PlaySoundQueuedKeepRinging = value; } }
        [LocalStorage]
        public bool ShowQueueWarning { get { return m_ShowQueueWarning; } set { m_ShowQueueWarning = value; } }
        [LocalStorage]
        public bool ShowFilterHints { get { return m_ShowFilterHints; } set { m_ShowFilterHints = value; } }
        [LocalStorage]
        public bool MainFormMaximized { get { return m_MainFormMaximized; } set { m_MainFormMaximized = value; } }
        [LocalStorage]
        public bool VisitorCenterMaximized { get { return m_VisitorCenterMaximized; } set { m_VisitorCenterMaximized = value; } }
        [LocalStorage]
        public bool ArchiveShowInternalChats { get { return m_ArchiveShowInternalChats; } set { m_ArchiveShowInternalChats = value; } }
        [LocalStorage]
        public bool ArchiveShowExternalChats { get { return m_ArchiveShowExternalChats; } set { m_ArchiveShowExternalChats = value; } }
        [LocalStorage]
        public bool ArchiveShowGroupChats { get { return m_ArchiveShowGroupChats; } set { m_ArchiveShowGroupChats = value; } }
        [LocalStorage]
        public bool SaveIPAndHost { get { return m_SaveIPs; } set { m_SaveIPs = value; } }
        [LocalStorage]
        public bool ShowToolTipCapture { get { return m_ShowToolTipCapture; } set { m_ShowToolTipCapture = value; } }
        /// <summary>
        /// Color.Empty is not the same as black or transparent. Check IsEmpty to tell that no
        /// colour was chosen.
        /// </summary>
        [LocalStorage]
        public Color MyNameColor { get { return m_NameColor; } set { m_NameColor = value; } }
        [LocalStorage]
        public Color MyTextColor { get { return m_TextColor; } set { m_TextColor = value; } }
        [LocalStorage]
        public Color MyDateColor { get { return m_DateColor; } set { m_DateColor = value; } }
        [LocalStorage]
        public Color ChatPartnerNameColor { get { return m_CPNameColor; } set { m_CPNameColor = value; } }
        [LocalStorage]
        public Color ChatPartnerDateColor { get { return m_CPDateColor; } set { m_CPDateColor = value; } }
        [LocalStorage]
        public bool SelectWelcomeLanguageByBrowser { get { return m_SelectWelcomeLanguageByBrowser; } set { m_SelectWelcomeLanguageByBrowser = value; } }
        [LocalStorage]
        public bool CheckForUpdates { get { return m_CheckForUpdates; } set { m_CheckForUpdates = value; } }
        [LocalStorage]
        public bool AutoAwayOnScreensaver { get { return m_AutoAwayOnScreensaver; } set { m_AutoAwayOnScreensaver = value; } }
        [LocalStorage]
        public bool CatchClose { get { return m_CatchClose; } set { m_CatchClose = value; } }
        [LocalStorage]
        public bool PlaySoundOnNewChat { get { return m_PlaySoundOnNewExtern; } set { m_PlaySoundOnNewExtern = value; } }
        [LocalStorage]
        public bool PlaySoundOnNewPost { get { return m_PlaySoundOnNewPost; } set { m_PlaySoundOnNewPost = value; } }
        [LocalStorage]
        public bool PlaySoundOnNewVisitor { get { return m_PlaySoundOnNewVisitor; } set { m_PlaySoundOnNewVisitor = value; } }
        [LocalStorage]
        public bool PlaySoundOnQueued { get { return m_PlaySoundOnQueued; } set { m_PlaySoundOnQueued = value; } }
        [LocalStorage]
        public bool PlaySoundDoBeep { get { return m_PlaySoundDoBeep; } set { m_PlaySoundDoBeep = value; } }
        [LocalStorage]
        public bool ShowConnectionIcon { get { return m_ShowConnectionIcon; } set { m_ShowConnectionIcon = value; } }
        [LocalStorage]
        public bool ShowServerReactionTime { get { return m_ShowServerReactionTime; } set { m_ShowServerReactionTime = value; } }
        [LocalStorage]
        public bool AutoStart { get { return m_AutoStart; } set { m_AutoStart = value; } }
        [LocalStorage]
        public bool AutoWelcome { get { return m_AutoSalut; } set { m_AutoSalut = value; } }
        [LocalStorage]
        public bool AutoAcceptConversations { get { return m_AutoAcceptConversations; } set { m_AutoAcceptConversations = value; } }
        [LocalStorage]
        public bool AutoScroll { get { return m_AutoScroll; } set { m_AutoScroll = value; } }
        [LocalStorage]
        public bool HintWorkInBackGround { get { return m_HintWorkInBackground; } set { m_HintWorkInBackground = value; } }
        [LocalStorage]
        public bool MessageCenterNewExternChat { get { return m_MessageCenterNewCustomer; } set { m_MessageCenterNewCustomer = value; } }
        [LocalStorage]
        public bool MessageCenterNewVisitor { get { return m_MessageCenterNewVisitor; } set { m_MessageCenterNewVisitor = value; } }
        [LocalStorage]
        public bool MessageCenterNewMessage { get { return m_MessageCenterNewMessage; } set { m_MessageCenterNewMessage = value; } }
        [LocalStorage]
        public bool MessageCenterInternalLoggedOn { get { return m_MessageCenterInternalLoggedOn; } set { m_MessageCenterInternalLoggedOn = value; } }
        [LocalStorage]
        public bool ArchiveCustom { get { return m_ArchiveCustom; } set { m_ArchiveCustom = value; } }
        [LocalStorage]
        public bool ArchiveCalendar { get { return m_ArchiveCalendar; } set { m_ArchiveCalendar = value; } }

        /// <summary>
        /// This property has no setter, so callers cannot swap in another dictionary. They can only
        /// work through the one returned.
        /// </summary>
        public Dictionary<object, string> GuideUrls { get { return null; } }
        [LocalStorage]
        public string ChatFontFace { get { return m_ChatFontFace; } set { m_ChatFontFace = value; } }
        /// <summary>
        /// Font sizes are kept as text, not numbers, so whatever the file holds is stored without
        /// any parsing.
        /// </summary>
        [LocalStorage]
        public string ChatFontSize { get { return m_ChatFontSize; } set { m_ChatFontSize = value; } }
        [LocalStorage]
        public string QrdFontFace { get { return m_QrdFontFace; } set { m_QrdFontFace = value; } }
        [LocalStorage]
        public string QrdFontSize { get { return m_QrdFontSize; } set { m_QrdFontSize = value; } }
        /// <summary>
        /// The Base64Encoded mark applies to free text that may hold line breaks or markup. It is
        /// also set on OMRSubject.
        /// </summary>
        [LocalStorage, Base64Encoded]
        public string OMRText { get { return m_OMRText; } set { m_OMRText = value; } }
        [LocalStorage, Base64Encoded]
        public string OMRSubject { get { return m_OMRSubject; } set { m_OMRSubject = value; } }
        public string DatabaseArchive { get { return ""; } set { } }
        public string DatabaseQRD { get { return ""; } set { } }
        public string DatabaseSystemLog { get { return ""; } set { } }
        public string DatabaseMessages { get { return ""; } set { } }
        [LocalStorage]
        public string DataPath { get { return m_DataPath; } set { m_DataPath = value; } }
        public string DatabaseRatings { get { return ""; } set { } }
        [LocalStorage]
        public string WebCamDriverName { get { return m_WebCamDriverName; } set { m_WebCamDriverName = value; } }
        [LocalStorage]
        public string SoundNewMessage { get { return m_SoundFileNewMessage; } set { m_SoundFileNewMessage = value; } }
        [LocalStorage]
        public string SoundNewExtern { get { return m_SoundFileNewExtern; } set { m_SoundFileNewExtern = value; } }
        [LocalStorage]
        public string SoundNewVisitor { get { return m_SoundFileNewVisitor; } set { m_SoundFileNewVisitor = value; } }
        [LocalStorage]
        public string SoundQueue { get { return m_SoundFileQueue; } set { m_SoundFileQueue = value; } }
        [LocalStorage]
        public int AutoAwayTime { get { return m_AutoAwayTime; } set { m_AutoAwayTime = value; } }
        public int DatabaseRowsSite { get { return 0; } set { } }
        [LocalStorage]
        public int ArchiveCustomIndex { get { return m_ArchiveCustomIndex; } set { m_ArchiveCustomIndex = value; } }
        [LocalStorage]
        public int ArchiveCalendarStart { get { return m_ArchiveCalendarStart; } set { m_ArchiveCalendarStart = value; } }
        [LocalStorage]
        public int ArchiveCalendarEnd { get { return m_ArchiveCalendarEnd; } set { m_ArchiveCalendarEnd = value; } }
        [LocalStorage]
        public int WebCamFrameRate { get { return m_WebCamFrameRate; } set { m_WebCamFrameRate = value; } }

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
        public ClientConfiguration(FileInfo _xmlFile) : base() { this.Import(_xmlFile); }

        /// <summary>
        /// Reads settings from the given file into this instance: the attributes of its root
        /// element, one per property marked LocalStorage (its name in lower case), as Export
        /// writes them. A missing file, or a value that can't be read, leaves the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Import(FileInfo _xmlFile)
        {
            // A null FileInfo or a missing file returns before any change, so the FileInfo
            // constructor then yields a defaults-only instance.
            if (_xmlFile == null || !File.Exists(_xmlFile.FullName))
                return;
            XmlDocument document = new XmlDocument();
            // The whole file is parsed here. Malformed XML raises XmlException, which none of the
            // catches below handle, so it leaves Import.
            document.Load(_xmlFile.FullName);
            // The root element's name is not checked, so any root tag is accepted as long as its
            // attributes match.
            foreach (PropertyInfo property in LocalStorage.GetLocalStorageProperties(typeof(ClientConfiguration)))
            {
                // The key is the property name in lower case, the same form Export writes, so
                // AutoAwayTime is looked up as "autoawaytime".
                XmlAttribute attribute = document.DocumentElement.Attributes[property.Name.ToLower()];
                // An absent attribute leaves the property at its current value.
                if (attribute == null)
                    continue;
                // Each property is converted on its own, so one bad value skips only that setting.
                // FormatException, ArgumentException and OverflowException are swallowed, and the
                // loop continues with the next property.
                try
                {
                    // The raw attribute text goes to LocalStorage.XmlDeserialize along with
                    // whether the property carries Base64Encoded.
                    string value = LocalStorage.XmlDeserialize(attribute.Value, property.IsDefined(typeof(Base64Encoded), true));
                    // The text is converted to the property's type and assigned. If ParseValue
                    // throws, the assignment never happens.
                    property.SetValue(this, ClientConfiguration.ParseValue(property.PropertyType, value), null);
                }
                catch (FormatException)
                {
                }
                catch (ArgumentException)
                {
                }
                catch (OverflowException)
                {
                }
            }
        }

        /// <summary>
        /// Writes the current settings to the given file. Pair it with Import for a round trip.
        /// Arrays are written comma separated, colours as ARGB numbers, values marked
        /// Base64Encoded Base64 encoded; unset (null) values are left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export(FileInfo _xmlFile)
        {
            // A fresh document is built on every call, so the saved file holds only the current
            // settings. Attributes from an earlier file that are not in the LocalStorage set are
            // not kept.
            XmlDocument document = new XmlDocument();
            // Import does not check this root name, only the root's attributes.
            XmlElement root = document.CreateElement("clientconfiguration");
            document.AppendChild(root);
            foreach (PropertyInfo property in LocalStorage.GetLocalStorageProperties(typeof(ClientConfiguration)))
            {
                object value = property.GetValue(this, null);
                // Null values, such as unassigned arrays, get no attribute, so Import leaves those
                // properties at their defaults.
                if (value == null)
                    continue;
                string text;
                // Colour example: opaque blue, 0xFF0000FF, gives ToArgb -16776961, written as
                // "-16776961".
                if (value is Color)
                    text = ((Color)value).ToArgb().ToString(CultureInfo.InvariantCulture);
                else if (value is Array)
                {
                    // Each element is converted with the invariant culture and joined with commas.
                    // {120, 80, 200} becomes "120,80,200", and an empty array becomes "".
                    List<string> items = new List<string>();
                    foreach (object item in (Array)value)
                        items.Add(Convert.ToString(item, CultureInfo.InvariantCulture));
                    text = string.Join(",", items.ToArray());
                }
                else
                    text = Convert.ToString(value, CultureInfo.InvariantCulture);
                // Encoding happens after the value is turned to text, so any type marked
                // Base64Encoded would be encoded in its text form.
                if (property.IsDefined(typeof(Base64Encoded), true))
                    text = Base64.Encode(text);
                // XmlDocument escapes special characters in attribute values when saving, so
                // markup in plain strings survives the round trip.
                root.SetAttribute(property.Name.ToLower(), text);
            }
            // Missing folders are created first, including any parent folders, so Save has a
            // directory to write into.
            if (!Directory.Exists(_xmlFile.DirectoryName))
                Directory.CreateDirectory(_xmlFile.DirectoryName);
            // Save replaces an existing file at this path.
            document.Save(_xmlFile.FullName);
        }

        /// <summary>
        /// A stored text as a value of the given type (the forms Export writes).
        /// </summary>
        private static object ParseValue(Type _type, string _text)
        {
            // Strings pass through unchanged, including the empty string.
            if (_type == typeof(string))
                return _text;
            // Empty text maps to Color.Empty. Otherwise the text must be an int, and "-65536"
            // gives opaque red. int.Parse throws FormatException or OverflowException, which
            // Import catches.
            if (_type == typeof(Color))
                return _text.Length == 0 ? Color.Empty : Color.FromArgb(int.Parse(_text, CultureInfo.InvariantCulture));
            // Enum.Parse accepts a member name or a numeric string. Unknown or empty text throws
            // ArgumentException, which Import catches.
            if (_type.IsEnum)
                return Enum.Parse(_type, _text);
            if (_type.IsArray)
            {
                // Empty text gives a zero-length array, not one element holding an empty string.
                // "640,480" splits into two items.
                string[] items = _text.Length == 0 ? new string[0] : _text.Split(',');
                // The array is built with the declared element type, so an int[] property gets an
                // int[] and SetValue does not fail on the type.
                Array array = Array.CreateInstance(_type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(ClientConfiguration.ParseValue(_type.GetElementType(), items[i]), i);
                return array;
            }
            // All other types, such as bool and int, use Convert.ChangeType with the invariant
            // culture. "True" gives true, and "" throws FormatException for int.
            return Convert.ChangeType(_text, _type, CultureInfo.InvariantCulture);
        }
    }
}
