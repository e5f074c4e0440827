/*
 * Collects everything one request to the server carries and turns it into form fields or header
 * values under short "p_" keys. The constructors fix the account, the action and optional flags.
 * AppendHashcodes, BlockLongPollOnce, ResyncVisitors and callers writing PostValues put extra
 * entries into one collection, which GetPostValues later completes with the request's own keys,
 * hashing passwords with MD5 first. SetStartTime and SetEndTime bracket the exchange to give
 * Duration and Complete, and CalculateTraffic sizes the posted body and the answer once
 * ServerResponse is set. LastSent and LastConnect are static, so every connection reads and writes
 * the same two timestamps.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;


namespace RennoVo
{
	/// <summary>
	/// An instance describes one request: Complete, Duration and the traffic counts reflect the
	/// last SetStartTime/SetEndTime pair and the last CalculateTraffic call made on it.
	/// </summary>
	public class ServerPostConnection
	{
		#region "Constructors"

        /// <summary>
        /// Every constructor starts an empty PostValues and sets AfterPollAction to Process. Flags
        /// it does not take stay false and the version stays null, so GetPostValues leaves out
        /// p_version, p_administrate and p_get_management.
        /// </summary>
        public ServerPostConnection(string _username, string _password, ServerAction _action)
        {
            m_Username = _username;
            m_Password = _password;
            m_Action = _action;
            m_PostValues = new NameValueCollection();
            m_AfterPollAction = AfterPollAction.Process;
        }

        public ServerPostConnection(string _username, string _password, bool _administrative, ServerAction _action)
        {
            m_Username = _username;
            m_Password = _password;
            m_AdminitrativeLogon = _administrative;
            m_Action = _action;
            m_PostValues = new NameValueCollection();
            m_AfterPollAction = AfterPollAction.Process;
        }

        public ServerPostConnection(string _username, string _password, string _version, ServerAction _action)
        {
            m_Username = _username;
            m_Password = _password;
            m_ScriptVersion = _version;
            m_Action = _action;
            m_PostValues = new NameValueCollection();
            m_AfterPollAction = AfterPollAction.Process;
        }

        /// <summary>
        /// The only constructor that can set ReceiveManagement, which goes out only in the form
        /// post and never in GetHeaderValues.
        /// </summary>
        public ServerPostConnection(string _username, string _password, string _version, bool _administrative, bool _receiveManagement, ServerAction _action)
        {
            m_Username = _username;
            m_Password = _password;
            m_ScriptVersion = _version;
            m_AdminitrativeLogon = _administrative;
            m_ReceiveManagement = _receiveManagement;
            m_Action = _action;
            m_PostValues = new NameValueCollection();
            m_AfterPollAction = AfterPollAction.Process;
        }

        /// <summary>
        /// Runs once before the type is first used. Both shared timestamps start as a Timestamp
        /// built from 0 rather than null, so LastSent and LastConnect can be read before any
        /// request has started.
        /// </summary>
        static ServerPostConnection()
        {
            m_LastSent = new Timestamp(0);
            m_LastConnect = new Timestamp(0);
        }

		#endregion
		
		#region "Variables / Properties"

        /// <summary>
        /// Keys for the hashcodes and time marks of data the client already holds; AppendHashcodes
        /// sets only some of them. The public static properties further down return the same
        /// literals instead of these constants, so a key changed here must also be changed there.
        /// </summary>
        private const string m_PostIndexExternUsers = "p_ext_u";
        private const string m_PostIndexExternPosts = "p_ext_p";
        private const string m_PostIndexExternBanned = "p_ext_b";
        private const string m_PostIndexInternUsers = "p_int_r";
        private const string m_PostIndexInternPosts = "p_int_p";
        private const string m_PostIndexInternGroups = "p_int_d";
        private const string m_PostIndexInternFiles = "p_int_f";
        private const string m_PostIndexInternVisitcards = "p_int_v";
        private const string m_PostIndexInternProfilePictures = "p_int_pp";
        private const string m_PostIndexInternWebcamPictures = "p_int_wp";
        private const string m_PostIndexGlobalTyping = "p_gl_t";
        private const string m_PostIndexGlobalConfig = "p_gl_c";
        private const string m_PostIndexGlobalErrors = "p_gl_e";
        private const string m_PostIndexGlobalAll = "p_gl_a";
        private const string m_PostIndexGlobalExecutionTime = "p_gl_et";
        private const string m_PostIndexUserStatus = "p_user_status";
        private const string m_PostIndexDeleteUserpicture = "p_delete_userpic";
        private const string m_PostIndexDeleteVisitcard = "p_delete_visitcard";
        private const string m_PostIndexRatingStartTime = "p_ext_rs";
        private const string m_PostIndexRatingEndTime = "p_ext_re";
        private const string m_PostIndexMessagesStartTime = "p_ext_ms";
        private const string m_PostIndexMessagesEndTime = "p_ext_me";
        private const string m_PostIndexMessagesAccept = "p_acc_me";
        private const string m_PostIndexArchiveEndTime = "p_ext_ce";
        private const string m_PostIndexResourcesEndTime = "p_ext_rse";
        private const string m_PostIndexExternFilters = "p_ext_f";
        private const string m_PostIndexInternGoals = "p_int_g";
        private const string m_PostIndexInternActions = "p_int_a";
        private const string m_PostIndexGlobalEvents = "p_gl_ev";
        /// <summary>
        /// Keys of the request itself: who posts, what the server is to do and with which
        /// client. The action goes as the ServerAction's number, the password as its MD5 hash.
        /// </summary>
        private const string m_PostIndexAction = "p_action";
        private const string m_PostIndexUsername = "p_user";
        private const string m_PostIndexPassword = "p_pass";
        private const string m_PostIndexVersion = "p_version";
        private const string m_PostIndexAdministrate = "p_administrate";
        private const string m_PostIndexReceiveManagement = "p_get_management";
        private const string m_PostIndexClientId = "p_clientid";
        private const string m_PostIndexLogonId = "p_logon_id";
        private const string m_PostIndexNewPassword = "p_new_password";
        private const string m_PostIndexTyping = "p_typing";
        private const string m_PostIndexUpload = "p_upload";
        private const string m_PostIndexUploadType = "p_upload_type";
        private const string m_PostIndexAvailable = "p_available";
        private const string m_PostIndexIdle = "p_idle";
        private const string m_PostIndexLogout = "p_logout";
        private const string m_PostIndexBlockLongPoll = "p_blp";

        /// <summary>protocol version</summary>
        private object m_ScriptVersion;
        /// <summary>new password for reset</summary>
        private object m_NewPassword;
        /// <summary>
        /// Username and password are stored as object and read back with as string. The password is
        /// never sent as typed, only as its MD5 hash.
        /// </summary>
        private object m_Username;
        private object m_Password;
        /// <summary>determines if an user account has been selected for administrative connection</summary>
        private bool m_ReceiveManagement;
        /// <summary>administrative login</summary>
        private bool m_AdminitrativeLogon;
        /// <summary>
        /// Shared by all instances: every SetStartTime replaces LastConnect, while LastSent is only
        /// read and written through its property.
        /// </summary>
        private static Timestamp m_LastSent;
        private static Timestamp m_LastConnect;
        private bool m_Availability;
        private bool m_Idle;
        /// <summary>traffic incoming</summary>
        private long m_TrafficRequest;
        /// <summary>
        /// The m_Traffic fields and the TrafficRequest/TrafficResponse auto-properties are separate
        /// stores. CalculateTraffic writes both, but a value later assigned to a property does not
        /// reach the field.
        /// </summary>
        private long m_TrafficResponse;
        /// <summary>Client login id</summary>
        private object m_LogonId;
        /// <summary>point in time when connect started</summary>
        private DateTime m_TimeStart;
        /// <summary>point in time when connect ended</summary>
        private DateTime m_TimeEnd;
        /// <summary>duration of request</summary>
        private TimeSpan m_Duration;
        private object m_Typing;
        /// <summary>action type</summary>
        private ServerAction m_Action;
        /// <summary>send data base64 encoded</summary>
        private object m_UploadValue;
        /// <summary>type of file send, picture as profile or visitcard picture</summary>
        private ActionFileType m_SendFileType;
        /// <summary>detailing execution times of script segments</summary>
        private TimeSpan m_ExecutionTime;
        /// <summary>
        /// Read back through a hard cast, so only a ServerResponse or null may sit here; the typed
        /// setter keeps it that way.
        /// </summary>
        private object m_ServerResponse;
        private bool m_Complete;
        private object m_ActionValues;
        /// <summary>Form values to add to Post</summary>
        private object m_PostValues;
        /// <summary>
        /// Process by default; any other value on a Listen request makes GetPostValues add
        /// p_logout.
        /// </summary>
        private AfterPollAction m_AfterPollAction;
        private object m_FileTypes;
        private bool m_IsMain;
        /// <summary>identifies the client machine (MAC address and instance number)</summary>
        private object m_MACId;
		#endregion

        #region Functions

        public long TrafficResponse {get;set;}
        public long TrafficRequest {get;set;}
        public bool IsMain { get { return m_IsMain; } set { m_IsMain = value; } }
        public static Timestamp LastSent { get { return m_LastSent; } set { m_LastSent = value; } }
        public static Timestamp LastConnect { get { return m_LastConnect; } set { m_LastConnect = value; } }
        public AfterPollAction AfterPollAction { get { return m_AfterPollAction; } set { m_AfterPollAction = value; } }
        public ServerResponse ServerResponse { get { return (ServerResponse)m_ServerResponse; } set { m_ServerResponse = value; } }
        public bool Complete {get { return m_Complete; } set { m_Complete = value; }}
        public TimeSpan ExecutionTime{get { return m_ExecutionTime; } set { m_ExecutionTime = value; }}
        /// <summary>
        /// These string properties return null for unset fields. GetPostValues and GetHeaderValues
        /// treat null and empty alike for LogonId, MACId and NewPassword.
        /// </summary>
        public string LogonId { get { return m_LogonId as string; } set { m_LogonId = value; } }
        public NameValueCollection PostValues { get { return m_PostValues as NameValueCollection; } set { m_PostValues = value; } }
        public string Username { get { return m_Username as string; } set { m_Username = value; } }
        public string Password { get { return m_Password as string; } set { m_Password = value; } }
        public string MACId { get { return m_MACId as string; } set { m_MACId = value; } }
        public string NewPassword { get { return m_NewPassword as string; } set { m_NewPassword = value; } }
        public string Typing { get { return m_Typing as string; } set { m_Typing = value; } }
        public ActionFileType SendFileType { get { return m_SendFileType; } set { m_SendFileType = value; } }
        public string UploadValue { get { return m_UploadValue as string; } set { m_UploadValue = value; } }
        public bool Availability { get { return m_Availability; } set { m_Availability = value; } }
        public bool Idle { get { return m_Idle; } set { m_Idle = value; } }
        /// <summary>
        /// Zero until SetEndTime runs; it has no setter.
        /// </summary>
        public TimeSpan Duration {get { return m_Duration; }}
        /// <summary>
        /// These accessors give other code the same keys for reading or adding entries, for example
        /// the messages start time, which AppendHashcodes never sets.
        /// </summary>
        public static string PostIndexMessagesStartTime { get { return "p_ext_ms"; } }
        public static string PostIndexMessagesEndTime { get { return "p_ext_me"; } }
        public static string PostIndexArchiveEndTime { get { return "p_ext_ce"; } }
        public static string PostIndexResourcesEndTime { get { return "p_ext_rse"; } }
        public static string PostIndexRatingStartTime { get { return "p_ext_rs"; } }
        public static string PostIndexRatingEndTime { get { return "p_ext_re"; } }
        public static string PostIndexDeleteUserpicture { get { return "p_delete_userpic"; } }
        public static string PostIndexDeleteVisitcard { get { return "p_delete_visitcard"; } }
        public static string PostIndexUserStatus { get { return "p_user_status"; } }
        public static string PostIndexExternUsers { get { return "p_ext_u"; } }
        public static string PostIndexExternPosts { get { return "p_ext_p"; } }
        public static string PostIndexExternBanned { get { return "p_ext_b"; } }
        public static string PostIndexInternUsers { get { return "p_int_r"; } }
        public static string PostIndexInternPosts { get { return "p_int_p"; } }
        public static string PostIndexInternGroups { get { return "p_int_d"; } }
        public static string PostIndexInternFiles { get { return "p_int_f"; } }
        public static string PostIndexInternVisitcards { get { return "p_int_v"; } }
        public static string PostIndexInternProfilePictures { get { return "p_int_pp"; } }
        public static string PostIndexInternWebcamPictures { get { return "p_int_wp"; } }
        public static string PostIndexGlobalTyping { get { return "p_gl_t"; } }
        public static string PostIndexGlobalExecutionTime { get { return "p_gl_et"; } }
        public static string PostIndexGlobalAll { get { return "p_gl_a"; } }
        public static string PostIndexGlobalErrors { get { return "p_gl_e"; } }
        public static string PostIndexGlobalConfig { get { return "p_gl_c"; } }
        public static string PostIndexExternFilters { get { return "p_ext_f"; } }
        public static string PostIndexInternGoals { get { return "p_int_g"; } }
        public static string PostIndexInternActions { get { return "p_int_a"; } }
        public static string PostIndexGlobalEvents { get { return "p_gl_ev"; } }

        /// <summary>
        /// Set replaces any earlier value of a key, so repeated calls leave one entry per key.
        /// Optional keys are only ever set and never removed, so a LogonId cleared after one call
        /// still travels as p_logon_id from that earlier call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public NameValueCollection GetPostValues()
		{
            // Values added before (hashcodes, queued data, caller's own fields) stay; the request's
            // own keys are set anew, so a second call gives the same collection.
            NameValueCollection values = this.PostValues;
            // PostValues can be assigned null from outside. A fresh collection is then made and
            // stored, so later calls and CalculateTraffic see the same one.
            if (values == null)
            {
                values = new NameValueCollection();
                m_PostValues = values;
            }
            // The action goes as its unsigned number: an action whose value is 3 is posted as "3".
            values.Set(m_PostIndexAction, ((uint)m_Action).ToString());
            values.Set(m_PostIndexUsername, this.Username ?? string.Empty);
            // A null password is hashed as the empty string, so p_pass is always present.
            values.Set(m_PostIndexPassword, MD5Functions.MD5Encode(this.Password ?? string.Empty));
            // The version is sent only when the field holds a non-empty string.
            if (!string.IsNullOrEmpty(m_ScriptVersion as string))
                values.Set(m_PostIndexVersion, (string)m_ScriptVersion);
            if (m_AdminitrativeLogon)
                values.Set(m_PostIndexAdministrate, "1");
            if (m_ReceiveManagement)
                values.Set(m_PostIndexReceiveManagement, "1");
            if (!string.IsNullOrEmpty(this.MACId))
                values.Set(m_PostIndexClientId, this.MACId);
            if (!string.IsNullOrEmpty(this.LogonId))
                values.Set(m_PostIndexLogonId, this.LogonId);
            if (!string.IsNullOrEmpty(this.NewPassword))
                values.Set(m_PostIndexNewPassword, MD5Functions.MD5Encode(this.NewPassword));
            // Typing is checked only for null, so an empty string is still sent.
            if (this.Typing != null)
                values.Set(m_PostIndexTyping, this.Typing);
            // Upload data goes only with a SendFile action and a non-null value. The file type is
            // posted as its enum number.
            if (m_Action == ServerAction.SendFile && this.UploadValue != null)
            {
                values.Set(m_PostIndexUpload, this.UploadValue);
                values.Set(m_PostIndexUploadType, ((int)m_SendFileType).ToString());
            }
            // Availability and idle are sent as "1" or "0", and only for their own action;
            // otherwise the bools are ignored.
            if (m_Action == ServerAction.SetAvailability)
                values.Set(m_PostIndexAvailable, m_Availability ? "1" : "0");
            if (m_Action == ServerAction.SetIdle)
                values.Set(m_PostIndexIdle, m_Idle ? "1" : "0");
            // A poll that is to end the session (log off, log off and on, exit) says so.
            if (m_Action == ServerAction.Listen && m_AfterPollAction != AfterPollAction.Process)
                values.Set(m_PostIndexLogout, "1");
            return values;
		}

        /// <summary>
        /// Unlike GetPostValues, this builds a new collection on each call using Add. It leaves out
        /// PostValues, management, new password, typing and upload, and it changes no state of the
        /// instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public NameValueCollection GetHeaderValues(bool _base64)
        {
            // The request's identity (action, account, version, client and logon), as a request
            // without a form body carries it.
            NameValueCollection headers = new NameValueCollection();
            headers.Add(m_PostIndexAction, ((uint)m_Action).ToString());
            headers.Add(m_PostIndexUsername, this.Username ?? string.Empty);
            headers.Add(m_PostIndexPassword, MD5Functions.MD5Encode(this.Password ?? string.Empty));
            if (!string.IsNullOrEmpty(m_ScriptVersion as string))
                headers.Add(m_PostIndexVersion, (string)m_ScriptVersion);
            if (m_AdminitrativeLogon)
                headers.Add(m_PostIndexAdministrate, "1");
            if (!string.IsNullOrEmpty(this.MACId))
                headers.Add(m_PostIndexClientId, this.MACId);
            if (!string.IsNullOrEmpty(this.LogonId))
                headers.Add(m_PostIndexLogonId, this.LogonId);
            // With _base64, each value, the password hash included, is replaced by its Base64 form
            // while keys stay plain. AllKeys gives an array, so values can be reassigned inside
            // the loop.
            if (_base64)
                foreach (string key in headers.AllKeys)
                    headers[key] = Base64.Encode(headers[key]);
            return headers;
        }

        /// <summary>
        /// Call before sending. It clears Complete, notes the local start time and gives the shared
        /// LastConnect a new Timestamp from its parameterless constructor, which every other
        /// instance then sees.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void SetStartTime()
        {
            m_TimeStart = DateTime.Now;
            m_Complete = false;
            LastConnect = new Timestamp();
        }

        /// <summary>
        /// Call after the answer arrives. Duration is end minus start, so without an earlier
        /// SetStartTime the start is DateTime.MinValue and Duration runs from year 1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void SetEndTime()
        {
            m_TimeEnd = DateTime.Now;
            m_Duration = m_TimeEnd - m_TimeStart;
            m_Complete = true;
        }

        /// <summary>
        /// The bytes of the form body posted (URL-encoded, UTF-8) and of the answer received.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void CalculateTraffic()
        {
            // Counts the body as key=value pairs joined by '&', each part URL-encoded. For
            // example, p_action=5 gives 8+1+1 = 10, then &p_user=ann adds 1+6+1+3 = 11, for 21 in
            // total. URL-encoded text is ASCII, so its length equals its byte count.
            long request = 0;
            NameValueCollection values = this.PostValues;
            // A null key, or a key without values, counts as an empty part. A key with several
            // values counts one pair per value, as a form body repeats it.
            if (values != null)
                foreach (string key in values.AllKeys)
                    foreach (string value in values.GetValues(key) ?? new string[] { string.Empty })
                        request += (request > 0 ? 1 : 0) + HttpUtility.UrlEncode(key ?? string.Empty).Length + 1 + HttpUtility.UrlEncode(value ?? string.Empty).Length;
            // The answer size is the UTF-8 byte count of the Response text, or 0 when no
            // ServerResponse or no text is held, so call this after ServerResponse is set.
            long response = m_ServerResponse is ServerResponse && this.ServerResponse.Response != null ? System.Text.Encoding.UTF8.GetByteCount(this.ServerResponse.Response) : 0;
            m_TrafficRequest = request;
            m_TrafficResponse = response;
            this.TrafficRequest = request;
            this.TrafficResponse = response;
        }

        /// <summary>
        /// Writes the caller's current hashcodes into PostValues with Set, so a second call
        /// replaces the first; a null argument leaves the request unchanged. Call it before
        /// ResyncVisitors, since it would put the visitors' hashcode back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void AppendHashcodes(ServerHashcodes _hashcodes)
		{
            if (_hashcodes == null)
                return;
            if (m_PostValues == null)
                m_PostValues = new NameValueCollection();
            NameValueCollection values = this.PostValues;
            // Instance hashcodes come from the argument. The post, filter, goal, action and event
            // keys are not written here and stay as the caller left them.
            values.Set(m_PostIndexGlobalAll, _hashcodes.All);
            values.Set(m_PostIndexGlobalConfig, _hashcodes.Config);
            values.Set(m_PostIndexGlobalErrors, _hashcodes.Errors);
            values.Set(m_PostIndexGlobalExecutionTime, _hashcodes.ExecutionTime);
            values.Set(m_PostIndexGlobalTyping, _hashcodes.Typing);
            values.Set(m_PostIndexExternUsers, _hashcodes.ExternUsers);
            values.Set(m_PostIndexExternBanned, _hashcodes.Banned);
            values.Set(m_PostIndexInternUsers, _hashcodes.InternUsers);
            values.Set(m_PostIndexInternGroups, _hashcodes.InternGroups);
            values.Set(m_PostIndexInternFiles, _hashcodes.InternFiles);
            values.Set(m_PostIndexInternVisitcards, _hashcodes.InternVisitcards);
            values.Set(m_PostIndexInternProfilePictures, _hashcodes.InternProfilePictures);
            values.Set(m_PostIndexInternWebcamPictures, _hashcodes.InternWebcamPictures);
            // The end times say up to when the client holds the archive, resources, ratings and
            // messages; the server sends what came after.
            values.Set(m_PostIndexArchiveEndTime, ServerHashcodes.ArchiveEndTime);
            values.Set(m_PostIndexResourcesEndTime, ServerHashcodes.ResourcesEndTime);
            values.Set(m_PostIndexRatingEndTime, ServerHashcodes.RatingEndTime);
            values.Set(m_PostIndexMessagesEndTime, ServerHashcodes.MessagesEndTime);
        }

        /// <summary>
        /// Asks the server to answer this poll at once instead of holding it open until
        /// something changes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void BlockLongPollOnce()
        {
            // The flag stays in this instance's collection, so every later GetPostValues on the
            // same instance still carries p_blp.
            if (m_PostValues == null)
                m_PostValues = new NameValueCollection();
            this.PostValues.Set(m_PostIndexBlockLongPoll, "1");
        }

        /// <summary>
        /// Drops the visitors' hashcode from this request, so the server sends every visitor again.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void ResyncVisitors()
        {
            // p_ext_u is set to an empty string, not removed. A later AppendHashcodes would
            // overwrite it with the stored hashcode, so call this afterwards.
            if (m_PostValues == null)
                m_PostValues = new NameValueCollection();
            this.PostValues.Set(m_PostIndexExternUsers, string.Empty);
        }

		#endregion
	}

}
