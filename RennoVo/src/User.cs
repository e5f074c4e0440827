/*
 * Holds one chat participant's account, session, presence and permission data, and converts parts
 * of it to and from text. Groups is the shared input for the group queries: GetExternalGroupId,
 * both GetGroupIds overloads and IsExternal each match its ids against a registered-group
 * dictionary keyed by id. Permissions round-trip through GetPermissionString and
 * SetPermissionByString as key=value lines. CreateObjectFromXml rebuilds a user from XML
 * attributes named after the lowercased property names. The copy constructor duplicates a user by
 * reflection, so any new read-write property is copied automatically.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.Net.Sockets;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;

namespace RennoVo
{
    public class User
    {
        #region Member Properties

        /// <summary>
        /// Backing field of ChatRequestDeclined; because that property has both accessors, the copy
        /// constructor carries this value over.
        /// </summary>
        private bool m_RequestDeclined;
        private bool m_ShowUserPic;

        [LocalStorage]
        public string SystemId { get; set; }
        public string BrowserId { get; set; }
        [LocalStorage]
        public string Fullname { get; set; }
        [LocalStorage]
        public string FullnameHTML { get; }
        [LocalStorage]
        public string Username { get; set; }
        [Base64Encoded]
        [LocalStorage]
        public string Password { get; set; }
        public string Ip { get; set; }
        [LocalStorage]
        public string Email { get; set; }
        public string Company { get; set; }
        public string Server { get; set; }
        public Language Language { get; set; }
        public string LastMessageSender { get; set; }
        [LocalStorage]
        public string Description { get; set; }
        /// <summary>
        /// A bot's answers (EditBotFeedItems), as the operator applied them last.
        /// </summary>
        public BotFeedList BotFeedList { get; set; }
        public int LastWebCamUpdate { get; set; }
        public int MessageCounter { get; set; }
        public bool ExternalPost { get; set; }
        [LocalStorage]
        public double WebSpace { get; set; }
        public double WebSpaceUsed { get; set; }
        public bool ActivatedServer { get; set; }
        public bool ActivatedLocal { get; set; }
        public UserForward Forward { get; set; }
        public bool Typing { get; set; }
        public double ChatAmount { get; set; }
        public bool Muted { get; set; }
        public bool Banned { get; set; }
        public bool Discarded { get; set; }
        public bool ChatRequestDeclined { get { return m_RequestDeclined; } set { m_RequestDeclined = value; } }
        public bool ShowUserPic { get { return m_ShowUserPic; } set { m_ShowUserPic = value; } }
        [LocalStorage]
        public UserLevel Level { get; set; }
        public Timestamp TimeStart { get; set; }
        public bool ControlSelection { get; set; }
        // Registered User: Standard User Group
        [LocalStorage]
        public List<string> Groups { get; set; }
        public string ChatId { get; set; }
        public Image ProfilePicture { get; set; }
        public Image WebcamPicture { get; set; }
        public UserType Type { get; set; }
        public string Host { get; set; }
        public PermissionResult MessagePermission { get; set; }
        public PermissionResult RatingPermission { get; set; }
        public PermissionResult ChatPermission { get; set; }
        public PermissionResult ResourcePermission { get; set; }
        public static string ExtensionPasswordFile
        {
            get
            {
                // Concatenates to the same extension as the private constant
                // m_ExtensionPasswordFile.
                return "." + "p" + "w" + "d";
            }
        }
        public static string ExtensionChangePasswordFile
        {
            get
            {
                // Concatenates to the same extension as the private constant
                // m_ExtensionChangePasswordFile.
                return ".cp" + "w";
            }
        }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public Country Country { get; set; }
        public UserStatus UserStatusServer { get; set; }
        public Visitcard Visitcard { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Call-me-back wish a visitor left (the number the server sends, 0 for none).
        /// </summary>
        public int CallMeBack { get; set; }
        /// <summary>
        /// Values of the server's custom input fields, keyed by input index.
        /// </summary>
        public Dictionary<int, List<string>> Customs { get; set; }
        /// <summary>
        /// Initialized so a user built by the field-setting constructors starts with an empty map;
        /// the copy constructor replaces it with the source user's own instance.
        /// </summary>
        public Dictionary<Language, PredefinedMessage> PredefinedMessages { get; set; } = new Dictionary<Language, PredefinedMessage>();
        /// <summary>
        /// Hosts of the website configurations this operator may administer.
        /// </summary>
        public List<string> WebsitesConfigurationAdmin { get; set; }
        /// <summary>
        /// Like PredefinedMessages, it starts as a fresh instance but is shared with the source by
        /// the copy constructor.
        /// </summary>
        public UserPermissions Permissions { get; set; } = new UserPermissions();

        #endregion

        #region Constructors
        public User() { }

        public User(string _userId)
        {
            SystemId = _userId;
        }

        public User(string _userId, UserType _type)
        {
            SystemId = _userId;
            Type = _type;
        }

        /// <summary>
        /// Copy of another user: every readable and writable property is taken over (lists and
        /// dictionaries are shared, not copied).
        /// </summary>
        public User(User _user)
        {
            // A null source yields a user holding only the initializer defaults, an empty
            // PredefinedMessages map and a new Permissions object.
            if (_user == null)
                return;
            // Only public instance properties with both accessors and no index parameters are
            // copied, so get-only FullnameHTML and the static extension properties are left out.
            foreach (PropertyInfo p in typeof(User).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(this, p.GetValue(_user, null), null);
        }

        /// <summary>
        /// Create new chat based user (user/user)
        /// </summary>
        /// <param name="_sessId"></param>
        /// <param name="_userId"></param>
        public User(string _sessId, string _userId)
        {
            BrowserId = _sessId;
            SystemId = _userId;
        }

        /// <summary>
        /// Create new user from admin account (user)
        /// </summary>
        /// <param name="_sessId"></param>
        /// <param name="_userId"></param>
        /// <param name="_groups"></param>
        public User(string _sessId, string _userId, List<string> _groups)
        {
            BrowserId = _sessId;
            SystemId = _userId;
            Groups = _groups;
        }

        /// <summary>
        /// Generate instance of external account
        /// </summary>
        /// <param name="_sessId">Session Id</param>
        /// <param name="_userId">Chat Id</param>
        /// <param name="_userName">Username</param>
        /// <param name="_groups">User Group</param>
        /// <param name="_pass">Password</param>
        public User(string _sessId, string _userId, string _userName, List<string> _groups, string _pass, UserLevel _level)
        {
            Username = _userName;
            BrowserId = _sessId;
            SystemId = _userId;
            Groups = _groups;
            Password = _pass;
            Level = _level;
        }

        /// <summary>
        /// create new user account
        /// </summary>
        /// <param name="_sessId">session id</param>
        /// <param name="_userName">username</param>
        /// <param name="_email"></param>
        /// <param name="_company">company</param>
        /// <param name="_server">server url</param>
        public User(string _sessId, string _userName, string _email, string _company, string _server)
        {
            BrowserId = _sessId;
            Username = _userName;
            Email = _email;
            Server = _server;
            Company = _company;
        }

        /// <summary>
        /// Rebuilds a full stored account; _change becomes ForcedPasswordChange.
        /// </summary>
        public User(string _systemId, string _name, UserLevel _level, UserStatus _status, List<string> _groups, string _userid, string _desc, double _space,
            string _server, string _pass, bool _change, string _email)
        {
            SystemId = _systemId;
            Username = _name;
            Password = _pass;
            Level = _level;
            UserStatusServer = _status;
            Groups = _groups;
            Server = _server;
            Description = _desc;
            WebSpace = _space;
            Email = _email;
            ForcedPasswordChange = _change;
        }

        #endregion

        #region Member functions

        /// <summary>
        /// Returns the first id in Groups, in list order, that is a key of _registeredGroups, or
        /// null when Groups is null or nothing matches. Example: Groups ["x","sales"] with only
        /// "sales" registered returns "sales".
        /// </summary>
        public string GetExternalGroupId(Dictionary<object, UserGroup> _registeredGroups)
        {
            if (Groups != null)
                foreach (string gId in Groups)
                {
                    UserGroup outUserGroup;
                    if (_registeredGroups.TryGetValue(gId, out outUserGroup))
                        return gId;
                }
            return null;
        }

        /// <summary>
        /// Prefixes each non-empty id with a comma and strips the leading one at the end. For
        /// ["a","","b"] the string builds to ",a,b" and returns "a,b", while an empty or all-empty
        /// list returns "". Groups must not be null here.
        /// </summary>
        public string GetGroupIds()
        {
            string _userGroups = "";
            foreach (string gId in Groups)
                if (gId.Length > 0)
                    _userGroups += "," + gId;
            return _userGroups.StartsWith(",") ? _userGroups.Substring(1) : _userGroups;
        }

        /// <summary>
        /// Returns User Groups or "" if none matched.
        /// </summary>
        /// <returns></returns>
        public string GetGroupIds(Dictionary<object, UserGroup> _registeredGroups, LanguageList _languages, string _defaultLanguage)
        {
            // Keeps a registered, non-empty group id by language. A user language other than
            // _defaultLanguage must pass _languages.Matches, a user with no language keeps every
            // registered group, and a user in the default language needs the group's
            // LanguageGroups to list that code. Example with default "en": a "de" user depends on
            // Matches, an "en" user on LanguageGroups containing "en".
            string _userGroups = "";
            UserGroup group = null;
            foreach (string gId in Groups)
                if (_registeredGroups.TryGetValue(gId, out group) && gId.Length > 0)
                    if (Language != null && Language.IsoTwoLetter != _defaultLanguage)
                    {
                        Language match = null;
                        // A null _languages drops every group for a non-default-language user; the
                        // matched language returned in match is not used.
                        if (_languages != null && _languages.Matches(Language, group, out match))
                            _userGroups += "," + gId;
                    }
                    else if (Language == null || (Language != null && group.LanguageGroups.Contains(Language.IsoTwoLetter)))
                        _userGroups += "," + gId;

            // Same leading-comma stripping as the parameterless overload.
            return _userGroups.StartsWith(",") ? _userGroups.Substring(1) : _userGroups;
        }

        /// <summary>
        /// True when one of the user's group ids equals the Id of a group in _list whose
        /// WebsiteGroups contains the non-empty Server value. The loops never stop at the first
        /// match, so every combination of user group, registered group and website entry is
        /// checked.
        /// </summary>
        public bool IsExternal(Dictionary<object, UserGroup> _list)
        {
            bool MatchInGroup = false;
            foreach (string sysid in Groups)
                foreach (UserGroup g in _list.Values)
                    foreach (string wId in g.WebsiteGroups)
                        if (g.Id == sysid && wId == Server && wId.Length > 0)
                            MatchInGroup = true;
            return MatchInGroup;
        }

        /// <summary>
        /// Generates permission string for users file
        /// </summary>
        /// <returns></returns>
        public string GetPermissionString()
        {
            string retval = "";
            // Each rule is written as its key, '=', the integer value of its enum and CRLF, e.g.
            // chat_rule=2 followed by CRLF; SetPermissionByString reads the same keys back in any
            // order.
            retval += "chat_rule=" + ((int)ChatPermission) + "\r\n";
            retval += "message_rule=" + ((int)MessagePermission) + "\r\n";
            retval += "resource_rule=" + ((int)ResourcePermission) + "\r\n";
            retval += "rating_rule=" + ((int)RatingPermission) + "\r\n";

            return retval;
        }

        public void SetPermissionByString(string _value, bool _doUpdateConversion)
        {
            // Splitting on both CR and LF leaves empty entries between them; those match no key
            // and are skipped.
            string[] parts = _value.Split(new char[] { '\r', '\n' });
            int Value;
            foreach (string s in parts)
            {
                // Only the text between the first and second '=' is parsed. A missing or
                // non-integer value leaves the current permission unchanged, and lines with
                // unknown keys are ignored.
                if (s.StartsWith("chat_rule=") && int.TryParse(s.Split('=')[1], out Value))
                    ChatPermission = (PermissionResult)Value;
                if (s.StartsWith("message_rule=") && int.TryParse(s.Split('=')[1], out Value))
                    MessagePermission = (PermissionResult)Value;
                if (s.StartsWith("rating_rule=") && int.TryParse(s.Split('=')[1], out Value))
                    RatingPermission = (PermissionResult)Value;
                if (s.StartsWith("resource_rule=") && int.TryParse(s.Split('=')[1], out Value))
                    ResourcePermission = (PermissionResult)Value;
            }
        }

        public override string ToString()
        {
            return SystemId;
        }

        #endregion

        #region static member functions

        public static User CreateObjectFromXml(XmlAttributeCollection _attributes)
        {
            User u = new User();
            // Only the properties LocalStorage.GetLocalStorageProperties returns for User are
            // read.
            PropertyInfo[] properties = LocalStorage.GetLocalStorageProperties(u.GetType());
            foreach (PropertyInfo p in properties)
                try
                {
                    // Each property is handled in its own try, so a bad value or a failed
                    // assignment leaves only that property untouched and the remaining ones still
                    // load.
                    Type ObjectType = p.PropertyType;
                    // Present attributes, found by lowercased property name (Fullname from
                    // "fullname"), are converted by type. Strings go through
                    // LocalStorage.XmlDeserialize with a flag that is true whenever the property
                    // carries any custom attribute, doubles use the invariant culture, bools use
                    // Convert.ToBoolean, and enums use Enum.Parse by name or number. Absent
                    // attributes set strings to empty, UserType to Internal (tested before the
                    // generic enum branch) and other enums to their zero value. Lists such as
                    // Groups stay null.
                    if (_attributes.GetNamedItem(p.Name.ToLower()) != null)
                        if (ObjectType == typeof(String))
                            p.SetValue(u, LocalStorage.XmlDeserialize(_attributes.GetNamedItem(p.Name.ToLower()).InnerText, p.GetCustomAttributes(true).Length > 0), null);
                        else if (ObjectType == typeof(Double))
                            p.SetValue(u, (double)Convert.ChangeType(_attributes.GetNamedItem(p.Name.ToLower()).InnerText, ObjectType, CultureInfo.InvariantCulture), null);
                        else if (ObjectType == typeof(bool))
                            p.SetValue(u, Convert.ToBoolean(_attributes.GetNamedItem(p.Name.ToLower()).InnerText), null);
                        else if (ObjectType.BaseType == typeof(Enum))
                            p.SetValue(u, Enum.Parse(ObjectType, _attributes.GetNamedItem(p.Name.ToLower()).InnerText), null);
                        else
                            p.SetValue(u, Convert.ChangeType(_attributes.GetNamedItem(p.Name.ToLower()).InnerText, ObjectType, CultureInfo.InvariantCulture), null);
                    else
                        if (ObjectType == typeof(String))
                        p.SetValue(u, "", null);
                    else if (ObjectType == typeof(UserType))
                        p.SetValue(u, UserType.Internal, null);
                    else if (ObjectType == typeof(Double))
                        p.SetValue(u, 0, null);
                    else if (ObjectType == typeof(bool))
                        p.SetValue(u, false, null);
                    else if (ObjectType.BaseType == typeof(Enum))
                        p.SetValue(u, Enum.Parse(ObjectType, "0"), null);
                }
                catch (Exception) { }
            return u;
        }

        #endregion

        #region URL-Parameter Handling

        /// <summary>
        /// Private copies of the extensions that the public static properties return.
        /// </summary>
        private const string m_ExtensionPasswordFile = ".pwd";
        private const string m_ExtensionChangePasswordFile = ".cpw";
        [LocalStorage]
        public bool ForcedPasswordChange { get; set; }

        public string GetURLRequestParameter()
        {
            // Only SystemId is Base64-encoded; the other fields are appended as they are, with no
            // separators, and null ones contribute nothing.
            return Base64.Encode(SystemId) + Fullname + Username + Password + Ip + Email;
        }
        #endregion
    }
}
