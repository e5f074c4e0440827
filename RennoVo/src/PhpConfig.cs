/*
 * Holds a set of named settings and renders them as PHP $_CONFIG assignments. Settings arrive
 * either as key and value rows read from a configuration table or as attributes of an XML node. In
 * both cases a name is matched to a private instance field by reflection and the text is converted
 * to that field's type by ConvertSetting. The two loading constructors call ApplyDefaultSettings
 * first, so loaded values override defaults, while CreateObjectFromXml starts from a bare
 * instance. Typed properties front the fields, and CreatePHP reads them, together with
 * GetBackLink, to emit one assignment per key.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace RennoVo
{
    public partial class PhpConfig
    {
        /// <summary>
        /// Text settings are typed object rather than string, because ConvertSetting stores the raw
        /// text unchanged into any object-typed field. Each string property casts the field back to
        /// string and turns null into an empty string.
        /// </summary>
        object m_ServerId;
        object m_SiteName;
        object m_HtmlInfoField;
        object m_DefaultLanguage;
        object m_HtmlDescription;
        object m_HtmlKeywords;
        object m_BlockedExtensions;
        object m_MailSender;
        object m_CopyChatTranscript;
        object m_CopyOfflineMessage;
        object m_GeoTracking;
        object m_SMTPUser;
        object m_SMTPPassword;
        object m_SMTPServerAddress;

        /// <summary>
        /// Integer settings go through Convert.ChangeType when loaded from text, so a missing or
        /// non-numeric value makes the load throw instead of leaving zero.
        /// </summary>
        int m_TimeoutClients;
        int m_TimeoutTrack;
        int m_PollFrequencyTracking;
        int m_PollFrequencyClients;
        int m_SMTPServerPort;
        int m_DeleteLogsTime;
        int m_FormWidth;
        int m_FormHeight;

        /// <summary>
        /// Flags loaded from text are true only for "1" or "true" in any letter case; every other
        /// text, including an empty one, gives false.
        /// </summary>
        bool m_Logging;
        bool m_WebcamUploadAllowed;
        bool m_FileUploadAllowed;
        bool m_HideInactive;
        bool m_ExtraTimeout;
        bool m_SendChatTranscript;
        bool m_CopyOfflineMessageToGroup;
        bool m_UseSMTPAuthentication;
        bool m_UseSMTPSSL;
        bool m_UserEmailAsSender;
        bool m_UseDatabase;
        bool m_DatabaseCompression;
        bool m_DeleteLogs;
        bool m_AutoFilter;
        bool m_SaveLastOperator;
        bool m_DeactivateOMFromStartpage;
        bool m_GeoImageUseShadow;
        bool m_ExternalFileUploads;

        object m_GeoImageVisitor;
        object m_GeoImageVisitorSelected;
        object m_GeoImageVisitorChat;
        object m_GeoImageVisitorSelectedChat;

        object m_DatabaseHost;
        object m_DatabaseUser;
        object m_DatabasePassword;
        object m_DatabaseName;
        object m_DatabasePrefix;
        object m_UserStartpage;
        object m_OfflineMessageTarget;
        object m_ApiKey;
        /// <summary>
        /// The size fields are long, so loaded text is parsed into Int64. UploadMaxFilesize reaches
        /// the PHP output through BytesToString under chat_files_max_size.
        /// </summary>
        long m_IniMaxPostSize;
        long m_IniUploadMaxFilesize;
        long m_UploadMaxFilesize;

        /// <summary>
        /// The logos are held as object like the text settings. CreatePHP checks them for null to
        /// decide whether to write a path, a file name or Base64 data.
        /// </summary>
        object m_CarrierLogo;
        object m_InvitationLogo;

        /// <summary>
        /// Constants are static, so the reflection loaders, which ask only for instance fields, can
        /// never overwrite these two values whatever keys the input contains.
        /// </summary>
        const string m_WebDirectoryBanners = "banner";
        const uint m_TimeoutMultiplier = 3;

        CallDistribution m_CallDistribution;
        OfflineMessageHandler m_OfflineMessageHandler;

        /// <summary>
        /// Runs no defaults, so every field stays null, zero or false until something sets it.
        /// CreateObjectFromXml builds on this constructor.
        /// </summary>
        public PhpConfig()
        {
           
        }

        public PhpConfig(string _gl_server_id)
        {
            // Defaults go in first so that fields with no matching row keep them. The server id is
            // assigned afterwards, but a table row whose key matches ServerId would still replace
            // it in the loop below.
            ApplyDefaultSettings();
            m_ServerId = _gl_server_id;

            // The connection details come from the current server's configuration object, not from
            // this instance's own database fields.
            Database db = new Database(ApplicationBaseClass.CurrentServer.PHPConfig.DatabaseHost, ApplicationBaseClass.CurrentServer.PHPConfig.DatabaseUser, ApplicationBaseClass.CurrentServer.PHPConfig.DatabasePassword, ApplicationBaseClass.CurrentServer.PHPConfig.DatabaseName, ApplicationBaseClass.CurrentServer.PHPConfig.DatabasePrefix);
            // A DBNull value reads back as an empty string through ToString. Converting that to an
            // int, long or enum field throws, which aborts the constructor after the earlier rows
            // have been applied.
            DataTable result = db.Select(DBDataDefaults.TableConfiguration);
            // Each row in the configuration table is a key and value pair. A key is matched
            // against the instance fields declared on this class by comparing,
            // case-insensitively, "m_" plus the key with the field name. Rows that match no field
            // are ignored. A later row with the same key overwrites an earlier one.
            foreach (DataRow row in result.Rows)
                foreach (FieldInfo field in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.DeclaredOnly | BindingFlags.Instance))
                    if (field.Name.ToLower() == ("m_" + row[DBDataDefaults.KeyName].ToString().ToLower()))
                        field.SetValue(this, ConvertSetting(field, row[DBDataDefaults.KeyValue].ToString()));
        }

        [LocalStorage]
        public OfflineMessageHandler OfflineMessageHandler
        {
            get { return m_OfflineMessageHandler; }
            set { m_OfflineMessageHandler = value; }
        }

        [LocalStorage]
        public CallDistribution CallDistribution
        {
            get { return m_CallDistribution; }
            set { m_CallDistribution = value; }
        } 

        [LocalStorage]
        public string ApiKey
        {
            // Every string property follows this pattern: assigning null reads back as "", so
            // callers such as CreatePHP never receive null from them.
            get { return ((string)m_ApiKey) ?? ""; }
            set { m_ApiKey = value; }
        }

        [LocalStorage]
        public string OfflineMessageTarget
        {
            get { return ((string)m_OfflineMessageTarget) ?? ""; }
            set { m_OfflineMessageTarget = value; }
        }

        [LocalStorage]
        public string UserStartpage
        {
            get { return ((string)m_UserStartpage) ?? ""; }
            set { m_UserStartpage = value; }
        }

        [LocalStorage]
        public bool UseSMTPSSL
        {
            get { return m_UseSMTPSSL; }
            set { m_UseSMTPSSL = value; }
        }

        [LocalStorage]
        public bool DeactivateOMFromStartpage
        {
            get { return m_DeactivateOMFromStartpage; }
            set { m_DeactivateOMFromStartpage = value; }
        }

        [LocalStorage]
        public bool UserEmailAsSender
        {
            get { return m_UserEmailAsSender; }
            set { m_UserEmailAsSender = value; }
        }

        [LocalStorage]
        public bool SaveLastOperator
        {
            get { return m_SaveLastOperator; }
            set { m_SaveLastOperator = value; }
        }

        [LocalStorage]
        public bool ExternalFileUploads
        {
            get { return m_ExternalFileUploads; }
            set { m_ExternalFileUploads = value; }
        }

        [LocalStorage]
        public bool UseSMTPAuthentication
        {
            get { return m_UseSMTPAuthentication; }
            set { m_UseSMTPAuthentication = value; }
        }

        [LocalStorage]
        public bool DeleteLogs
        {
            get { return m_DeleteLogs; }
            set { m_DeleteLogs = value; }
        }

        [LocalStorage]
        public string SMTPUser
        {
            get { return ((string)m_SMTPUser) ?? ""; }
            set { m_SMTPUser = value; }
        }

        [LocalStorage]
        public string SMTPPassword
        {
            get { return ((string)m_SMTPPassword) ?? ""; }
            set { m_SMTPPassword = value; }
        }

        [LocalStorage]
        public string SMTPServerAddress
        {
            get { return ((string)m_SMTPServerAddress) ?? ""; }
            set { m_SMTPServerAddress = value; }
        }

        [LocalStorage]
        public int DeleteLogsTime
        {
            get { return m_DeleteLogsTime; }
            set { m_DeleteLogsTime = value; }
        }

        [LocalStorage]
        public int FormWidth
        {
            get { return m_FormWidth; }
            set { m_FormWidth = value; }
        }

        [LocalStorage]
        public int FormHeight
        {
            get { return m_FormHeight; }
            set { m_FormHeight = value; }
        }

        [LocalStorage]
        public int SMTPServerPort
        {
            get { return m_SMTPServerPort; }
            set { m_SMTPServerPort = value; }
        }

        [LocalStorage]
        public string CopyChatTranscript
        {
            get { return ((string)m_CopyChatTranscript) ?? ""; }
            set { m_CopyChatTranscript = value; }
        }

        [LocalStorage]
        public string MailSender
        {
            get { return ((string)m_MailSender) ?? ""; }
            set { m_MailSender = value; }
        }

        [LocalStorage]
        public string CopyOfflineMessage
        {
            get { return ((string)m_CopyOfflineMessage) ?? ""; }
            set { m_CopyOfflineMessage = value; }
        }

        [LocalStorage]
        public string GeoImageVisitor
        {
            get { return ((string)m_GeoImageVisitor) ?? ""; }
            set { m_GeoImageVisitor = value; }
        }

        [LocalStorage]
        public string GeoImageVisitorSelected
        {
            get { return ((string)m_GeoImageVisitorSelected) ?? ""; }
            set { m_GeoImageVisitorSelected = value; }
        }

        [LocalStorage]
        public string GeoImageVisitorSelectedChat
        {
            get { return ((string)m_GeoImageVisitorSelectedChat) ?? ""; }
            set { m_GeoImageVisitorSelectedChat = value; }
        }

        [LocalStorage]
        public string GeoImageVisitorChat
        {
            get { return ((string)m_GeoImageVisitorChat) ?? ""; }
            set { m_GeoImageVisitorChat = value; }
        }

        [LocalStorage]
        public bool GeoImageUseShadow
        {
            get { return m_GeoImageUseShadow; }
            set { m_GeoImageUseShadow = value; }
        }

        [LocalStorage]
        public bool CopyOfflineMessageToGroup
        {
            get { return m_CopyOfflineMessageToGroup; }
            set { m_CopyOfflineMessageToGroup = value; }
        }

        [LocalStorage]
        public bool UseDatabase
        {
            get { return m_UseDatabase; }
            set { m_UseDatabase = value; }
        }

        [LocalStorage]
        public bool DatabaseCompression
        {
            get { return m_DatabaseCompression; }
            set { m_DatabaseCompression = value; }
        }

        [LocalStorage]
        public string DatabaseHost
        {
            get { return ((string)m_DatabaseHost) ?? ""; }
            set { m_DatabaseHost = value; }
        }

        [LocalStorage]
        public string DatabaseUser
        {
            get { return ((string)m_DatabaseUser) ?? ""; }
            set { m_DatabaseUser = value; }
        }

        [LocalStorage]
        public string DatabasePassword
        {
            get { return ((string)m_DatabasePassword) ?? ""; }
            set { m_DatabasePassword = value; }
        }

        [LocalStorage]
        public string DatabaseName
        {
            get { return ((string)m_DatabaseName) ?? ""; }
            set { m_DatabaseName = value; }
        }

        [LocalStorage]
        public string DatabasePrefix
        {
            get { return ((string)m_DatabasePrefix) ?? ""; }
            set { m_DatabasePrefix = value; }
        }

        [LocalStorage]
        public bool AutoFilter
        {
            get { return m_AutoFilter; }
            set { m_AutoFilter = value; }
        }

        [LocalStorage]
        public bool SendChatTranscript
        {
            get { return m_SendChatTranscript; }
            set { m_SendChatTranscript = value; }
        }

        [LocalStorage]
        public bool Logging
        {
            get { return m_Logging; }
            set { m_Logging = value; }
        }

        public static uint TimeoutMultiplier
        {
            get { return m_TimeoutMultiplier; }
        }

        [LocalStorage]
        public static string WebDirectoryBanners
        {
            get { return PhpConfig.m_WebDirectoryBanners; }
        }

        [LocalStorage]
        public bool ExtraTimeout
        {
            get { return m_ExtraTimeout; }
            set { m_ExtraTimeout = value; }
        }

        [LocalStorage]
        public bool HideInactive
        {
            get { return m_HideInactive; }
            set { m_HideInactive = value; }
        }

        [LocalStorage]
        public string HTMLInfoField
        {
            get { return ((string)m_HtmlInfoField) ?? ""; }
            set { m_HtmlInfoField = value; }
        }

        [LocalStorage]
        public string SiteName
        {
            get { return ((string)m_SiteName) ?? ""; }
            set { m_SiteName = value; }
        }

        [LocalStorage]
        public string DefaultLanguage
        {
            get { return ((string)m_DefaultLanguage) ?? ""; }
            set { m_DefaultLanguage = value; }
        }

        [LocalStorage]
        public string ServerID
        {
            get { return ((string)m_ServerId) ?? ""; }
            set { m_ServerId = value; }
        }

        [LocalStorage]
        public string HTMLDescription
        {
            get { return ((string)m_HtmlDescription) ?? ""; }
            set { m_HtmlDescription = value; }
        }

        [LocalStorage]
        public string HTMLKeywords
        {
            get { return ((string)m_HtmlKeywords) ?? ""; }
            set { m_HtmlKeywords = value; }
        }

        [LocalStorage]
        public string BlockedExtensions
        {
            get { return ((string)m_BlockedExtensions) ?? ""; }
            set { m_BlockedExtensions = value; }
        }

        [LocalStorage]
        public int TimeoutClients
        {
            get { return m_TimeoutClients; }
            set { m_TimeoutClients = value; }
        }

        [LocalStorage]
        public int TimeoutTrack
        {
            get { return m_TimeoutTrack; }
            set { m_TimeoutTrack = value; }
        }

        [LocalStorage]
        public int PollFrequencyClients
        {
            get { return m_PollFrequencyClients; }
            set { m_PollFrequencyClients = value; }
        }

        [LocalStorage]
        public int PollFrequencyTracking
        {
            get { return m_PollFrequencyTracking; }
            set { m_PollFrequencyTracking = value; }
        }

        [LocalStorage]
        public long UploadMaxFileSize
        {
            get { return m_UploadMaxFilesize; }
            set { m_UploadMaxFilesize = value; }
        }

        [LocalStorage]
        public bool WebcamUploadAllowed
        {
            get { return m_WebcamUploadAllowed; }
            set { m_WebcamUploadAllowed = value; }
        }

        [LocalStorage]
        public string GeoTracking
        {
            get { return ((string)m_GeoTracking) ?? ""; }
            set { m_GeoTracking = value; }
        }

        [LocalStorage]
        public bool FileUploadAllowed
        {
            get { return m_FileUploadAllowed; }
            set { m_FileUploadAllowed = value; }
        }

        [LocalStorage]
        public Image CarrierLogo
        {
            // Unlike the text properties there is no fallback here: the result is null whenever no
            // logo has been assigned.
            get { return ((Image)m_CarrierLogo); }
            set { m_CarrierLogo = value; }
        }

        [LocalStorage]
        public Image InvitationLogo
        {
            get { return ((Image)m_InvitationLogo); }
            set { m_InvitationLogo = value; }
        }

        /// <summary>
        /// These two properties lack [LocalStorage]. Their fields are still instance fields, so the
        /// reflection loaders fill them from keys named IniMaxPostSize and IniUploadMaxFilesize.
        /// </summary>
        public long IniMaxPostSize
        {
            get { return m_IniMaxPostSize; }
            set { m_IniMaxPostSize = value; }
        }

        public long IniUploadMaxFilesize
        {
            get { return m_IniUploadMaxFilesize; }
            set { m_IniUploadMaxFilesize = value; }
        }

        /// <summary>
        /// Defaults first, then every matching attribute of the node overrides them.
        /// CreateObjectFromXml, by contrast, never applies defaults.
        /// </summary>
        public PhpConfig(XmlNode _config)
        {
            ApplyDefaultSettings();
            Import(_config);
        }

        /// <summary>
        /// Applies every XML attribute whose name matches a field by the same rule:
        /// case-insensitive "m_" plus the attribute name, the instance fields of this class, each
        /// value converted to its field's type. Attributes that match nothing are skipped, and fields with no attribute keep their
        /// current value.
        /// </summary>
        public void Import(XmlNode _config)
        {
            // XmlNode.Attributes is null for any node that is not an element, so _config must be
            // an element or this loop throws. A conversion failure part-way through leaves the
            // earlier attributes already applied.
            foreach (XmlAttribute attribute in _config.Attributes)
                foreach(FieldInfo field in this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.DeclaredOnly | BindingFlags.Instance))
                    if (field.Name.ToLower() == ("m_" + attribute.Name.ToLower()))
                        field.SetValue(this, ConvertSetting(field, attribute.Value));
        }

        /// <summary>
        /// A setting's text in its field's type: object fields keep the text, enums by name, bool
        /// from "1" or "true".
        /// </summary>
        private static object ConvertSetting(FieldInfo field, string value)
        {
            // The object test comes first, so object fields are never parsed. The true test
            // ignores case, so "TRUE" counts, while "0", "yes" or "" give false and never throw.
            // Enum.Parse is case-sensitive, also accepts numeric text, and throws on unknown or
            // empty text. Int and long fields use Convert.ChangeType with the current culture,
            // which throws FormatException on "" or "abc" and OverflowException on numbers outside
            // the field's range.
            return field.FieldType == typeof(object) ? value : field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : field.FieldType == typeof(bool) ? (object)(value == "1" || value.ToLower() == "true") : Convert.ChangeType(value, field.FieldType);
        }

        /// <summary>
        /// Builds the link to mobile/index.php from the LocalServer type, host, port and path, in
        /// that order of host, optional port, path.
        /// </summary>
        public string GetBackLink()
        {
            switch (LocalServerType)
            {
                // Any type other than the two below uses the enum member's name as the scheme text
                // and never adds a port.
                default:
                    return LocalServerType + "://" + LocalServerHost + LocalServerPath + "/mobile/index.php";
                case LocalServerType.HTTP:
                    // Port 80 is left out of the link; any other port is inserted after the host,
                    // so port 8080 puts ":8080" between host and path.
                    if (LocalServerPort == 80)
                        return "http://" + LocalServerHost + LocalServerPath + "/mobile/index.php";
                    else
                        return "http://" + LocalServerHost + ":" + LocalServerPort + LocalServerPath + "/mobile/index.php";
                // HTTPS links leave out the port whatever its value.
                case LocalServerType.HTTPS:
                    return "https://" + LocalServerHost + LocalServerPath + "/mobile/index.php";
            }
        }

        /// <summary>
        /// Produces the configuration as a series of $_CONFIG assignments, each built by
        /// String.Format with the value between single quotes, and returns what
        /// StringBuilderExtensions.CreatePhpSafe makes of them. _base64 selects how logos travel.
        /// When true, the path and file-name keys are empty and the encoded keys carry the carrier
        /// logo as GIF and the invitation logo as PNG in Base64. When false, the encoded keys are
        /// empty and the other keys carry DataExchange's generated path and its bare file name. A
        /// null logo empties all four of its keys either way.
        /// </summary>
        public string CreatePHP(bool _base64)
        {
            // Values follow each key's own format: some flags become "true" or "false" and others
            // "1" or "0", and several keys are fixed literals or empty strings not drawn from any
            // setting. timeout_clients and timeout_user both carry TimeoutClients, and chat_files
            // is "tmp/" with external uploads and "upload/" otherwise. The SMTP user, password and
            // host are written only when UseSMTPAuthentication is set, and the transcript copy
            // address only when SendChatTranscript is set. mail_back_link calls GetBackLink, so
            // the output also depends on the LocalServer members.
            return StringBuilderExtensions.CreatePhpSafe(
                String.Format("$_CONFIG['gl_server_id'] = '{0}';", ServerID),
                String.Format("$_CONFIG['gl_site_name'] = '{0}';", SiteName),
                String.Format("$_CONFIG['gl_language_default'] = '{0}';", DefaultLanguage),
                String.Format("$_CONFIG['gl_lang_avail'] = '{0}';", "de"),
                String.Format("$_CONFIG['gl_def_tz'] = '{0}';", "-60"),
                String.Format("$_CONFIG['is_logging'] = '{0}';", Logging ? "true" : "false"),
                String.Format("$_CONFIG['track_timeout'] = '{0}';", TimeoutTrack),
                String.Format("$_CONFIG['external_file_uploads'] = '{0}';", ExternalFileUploads ? "true" : "false"),
                String.Format("$_CONFIG['user_startpage'] = '{0}';", UserStartpage ?? ""),
                String.Format("$_CONFIG['user_email_as_sender'] = '{0}';", UserEmailAsSender ? "true" : "false"),
                String.Format("$_CONFIG['track_polling_frequency'] = '{0}';", PollFrequencyTracking),
                String.Format("$_CONFIG['max_queue_waiting_time'] = '{0}';", MaxQueueWaitingTime),
                String.Format("$_CONFIG['deactivate_operator_messages_from_startpage'] = '{0}';", DeactivateOMFromStartpage ? "true" : "false"),
                String.Format("$_CONFIG['chat_files'] = '{0}';", ExternalFileUploads ? "tmp/" : "upload/"),
                String.Format("$_CONFIG['chat_files_max_size'] = '{0}';", PhpConfig.BytesToString(UploadMaxFileSize)),
                String.Format("$_CONFIG['chat_banner'] = '{0}';", PhpConfig.WebDirectoryBanners),
                String.Format("$_CONFIG['timeout_clients'] = '{0}';", TimeoutClients),
                String.Format("$_CONFIG['timeout_user'] = '{0}';", TimeoutClients),
                String.Format("$_CONFIG['client_polling_frequency'] = '{0}';", PollFrequencyClients),
                String.Format("$_CONFIG['chat_information'] = '{0}';", HTMLDescription ?? ""),
                String.Format("$_CONFIG['chat_keywords'] = '{0}';", HTMLKeywords ?? ""),
                String.Format("$_CONFIG['chat_info'] = '{0}';", HTMLInfoField ?? ""),
                String.Format("$_CONFIG['offline_message_target'] = '{0}';", OfflineMessageTarget ?? ""),
                String.Format("$_CONFIG['host_external_client'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_files_blocked_extensions'] = '{0}';", BlockedExtensions ?? ""),
                String.Format("$_CONFIG['geotracking'] = '{0}';", GeoTracking ?? ""),
                String.Format("$_CONFIG['deny_client_properties'] = '{0}';", ""),
                String.Format("$_CONFIG['offline_message_handler'] = '{0}';", OfflineMessageHandler.ToString("D") ?? ""),
                String.Format("$_CONFIG['call_distribution'] = '{0}';", CallDistribution.ToString("D") ?? ""),
                String.Format("$_CONFIG['db_use'] = '{0}';", UseDatabase ? "1" : "0"),
                String.Format("$_CONFIG['db_host'] = '{0}';", DatabaseHost ?? ""),
                String.Format("$_CONFIG['db_user'] = '{0}';", DatabaseUser ?? ""),
                String.Format("$_CONFIG['db_pass'] = '{0}';", DatabasePassword ?? ""),
                String.Format("$_CONFIG['db_name'] = '{0}';", DatabaseName ?? ""),
                String.Format("$_CONFIG['db_pre'] = '{0}';", DatabasePrefix ?? ""),
                String.Format("$_CONFIG['op_logo_carrier'] = '{0}';", _base64 || CarrierLogo == null ? "" : DataExchange.CreateCarrierLogoPath()),
                String.Format("$_CONFIG['op_logo_invitation'] = '{0}';", _base64 || InvitationLogo == null ? "" : DataExchange.CreateInvitationLogoPath()),
                String.Format("$_CONFIG['op_logo_carrier_file'] = '{0}';", _base64 || CarrierLogo == null ? "" : Path.GetFileName(DataExchange.CreateCarrierLogoPath())),
                String.Format("$_CONFIG['op_logo_invitation_file'] = '{0}';", _base64 || InvitationLogo == null ? "" : Path.GetFileName(DataExchange.CreateInvitationLogoPath())),
                String.Format("$_CONFIG['op_logo_carrier_encoded'] = '{0}';", !_base64 || CarrierLogo == null ? "" : Base64.ObjectToBase64(CarrierLogo, System.Drawing.Imaging.ImageFormat.Gif, 100)),
                String.Format("$_CONFIG['op_logo_invitation_encoded'] = '{0}';", !_base64 || InvitationLogo == null ? "" : Base64.ObjectToBase64(InvitationLogo, System.Drawing.Imaging.ImageFormat.Png, 100)),
                String.Format("$_CONFIG['im_user'] = '{0}';", ""),
                String.Format("$_CONFIG['im_pw'] = '{0}';", ""),
                String.Format("$_CONFIG['im_privacy'] = '{0}';", ""),
                String.Format("$_CONFIG['mail_address'] = '{0}';", UserEmailAsSender && MailSender != null ? MailSender : MailAddressAsNoReply),
                String.Format("$_CONFIG['mail_charset'] = '{0}';", "UTF-8"),
                String.Format("$_CONFIG['mail_smtp_auth'] = '{0}';", UseSMTPAuthentication ? "1" : "0"),
                String.Format("$_CONFIG['mail_smtp_ssl'] = '{0}';", UseSMTPSSL ? "1" : "0"),
                String.Format("$_CONFIG['mail_user'] = '{0}';", UseSMTPAuthentication && SMTPUser != null ? SMTPUser : ""),
                String.Format("$_CONFIG['mail_password'] = '{0}';", UseSMTPAuthentication && SMTPPassword != null ? SMTPPassword : ""),
                String.Format("$_CONFIG['mail_smtp_host'] = '{0}';", UseSMTPAuthentication && SMTPServerAddress != null ? SMTPServerAddress : ""),
                String.Format("$_CONFIG['mail_chat_from_web'] = '{0}';", ""),
                String.Format("$_CONFIG['mail_chat_transcript'] = '{0}';", (SendChatTranscript && CopyChatTranscript != null ? CopyChatTranscript : "")),
                String.Format("$_CONFIG['chat_events'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_satisfaction'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_rating'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_operator_name'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_custom_satisfaction_title'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_mail'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_files_upload_allowed'] = '{0}';", FileUploadAllowed ? "1" : "0"),
                String.Format("$_CONFIG['mail_block_agents'] = '{0}';", ""),
                String.Format("$_CONFIG['mail_file'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_chat_start_message_visitor'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_chat_start_message_agent'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_chat_end_message_visitor'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_chat_end_message_agent'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_events_url_divert'] = '{0}';", ""),
                String.Format("$_CONFIG['chat_api_key'] = '{0}';", ApiKey ?? ""),
                String.Format("$_CONFIG['mail_back_link'] = '{0}';", GetBackLink()),
                String.Format("$_CONFIG['api_host'] = '{0}';", ""),
                String.Format("$_CONFIG['api_key'] = '{0}';", ""),
                String.Format("$_CONFIG['api_user'] = '{0}';", ""),
                String.Format("$_CONFIG['api_password'] = '{0}';", ""),
                String.Format("$_CONFIG['uin'] = '{0}';", "1"));
           
        }

        /// <summary>
        /// Uses the same name-matching and conversion rule as Import but starts from the
        /// parameterless constructor. Fields without an attribute therefore stay null, zero or
        /// false instead of taking defaults, and the string properties then read as "". The caller
        /// supplies the attribute collection directly, so a null collection throws in the loop.
        /// </summary>
        public static PhpConfig CreateObjectFromXml(XmlAttributeCollection _attributes)
        {
            PhpConfig config = new PhpConfig();
            foreach (XmlAttribute attribute in _attributes)
                foreach (FieldInfo field in config.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.DeclaredOnly | BindingFlags.Instance))
                    if (field.Name.ToLower() == ("m_" + attribute.Name.ToLower()))
                        field.SetValue(config, ConvertSetting(field, attribute.Value));
            return config;
        }

        /// <summary>
        /// Scales a value by 60 and by TimeoutMultiplier: 5 gives 5 * 60 = 300, then 300 * 3 = 900,
        /// and -2 gives -360.
        /// </summary>
        public static int CalculateTimeout(int _value)
        {
            // _value * 60 is int arithmetic and wraps silently unless checked arithmetic is
            // enabled. Multiplying by the uint constant promotes the product to long, and
            // Convert.ToInt32 then throws OverflowException when that product lies outside the int
            // range.
            return Convert.ToInt32(_value * 60 * m_TimeoutMultiplier);
        }
    }
}
