/*
 * Holds one server profile: its connection, proxy, login and site settings, plus the user, group
 * and PHP configuration objects tied to it. The properties marked LocalStorage go to and from one
 * URL-encoded query string. BuildConfigurationString walks LocalStorage.GetLocalStorageProperties,
 * turns each non-null value into invariant text, Base64 encodes the ones marked Base64Encoded, and
 * joins lower-cased name=value pairs. The XmlElement constructor parses that string from an
 * element's inner text and converts each value back by the property's type. Clone copies the
 * profile shallowly, and GetServerResponseURI derives a base address from HTTPUri.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Web;
using System.Xml;

namespace RennoVo
{
	public partial class Server
	{
        /// <summary>
        /// Most backing fields are typed object and reach callers only through a cast in their
        /// property getter. The typed setters keep each field holding its property's type or null,
        /// and reference fields stay null until set.
        /// </summary>
        private object m_Id;
        private object m_FTPHost;
        private object m_FTPUser;
        private object m_HTTPUsername;
        private object m_HTTPPassword;
        private object m_LoginID;
        private object m_FTPFolder;
        private object m_FTPProxyUsername;
        private object m_FTPProxyPassword;
        private object m_HTTPProxyUsername;
        private object m_HTTPProxyPassword;
        private object m_HTTPProxyUrl;
        private object m_FTPProxyUrl;
        private object m_FTPSecure;
        private object m_GeoActivationName;
        private object m_GeoActivationEmail;
        /// <summary>
        /// The numeric fields start at 0, so a port or instance number missing from the stored
        /// string reads back as 0.
        /// </summary>
        private int m_FTPPort;
        private int m_FTPProxyPort;
        private int m_HTTPProxyPort;
        private int m_AutologinInstanceNumber;
        private int m_TimeDifference;
        private bool m_DNSResoluting;
        private bool m_FTPPassive;
        private bool m_FTPAnonymous;
        private bool m_FTPProxyAuthentication;
        private bool m_FTPProxyBypassLocal;
        private bool m_FTPProxyUsage;
        private bool m_HTTPProxyUsage;
        private bool m_HTTPProxyAuthentication;
        private bool m_HTTPProxyBypassLocal;
        private bool m_HTTPUseStandardProxy;
        private bool m_IsDisabled;
        private bool m_Selected;
        private bool m_Validated;
        private bool m_Autologin;
        private object m_LocalDirectory;
        private object m_PHPConfig;
        private object m_RegisteredUsers;
        private object m_RegisteredGroups;
        private object m_HTTPUrl;
        private object m_IP;
        /// <summary>
        /// Both proxy type fields default to the enum's zero value until set or read back from
        /// storage.
        /// </summary>
        private Rebex.Net.FtpProxyType m_FTPProxyType;
        private Rebex.Net.FtpProxyType m_HTTPProxyType;
        private object m_Visitcard;
        private object m_Version;
        private ServerLocation m_Location;
        
        /// <summary>
        /// Leaves every field at its default. HTTPKeepAlive still starts true from its field
        /// initializer.
        /// </summary>
        public Server()
        {
        }

        /// <summary>
        /// Stores the given lists and configuration references as they are, so the caller and this
        /// profile work on the same objects. All other settings keep their defaults.
        /// </summary>
        public Server(bool _isDisabled, UserList _RegisteredUsers, UserGroupList _RegisteredGroups, PhpConfig _PHPConfig)
        {
            this.m_IsDisabled = _isDisabled;
            this.m_RegisteredUsers = _RegisteredUsers;
            this.m_RegisteredGroups = _RegisteredGroups;
            this.m_PHPConfig = _PHPConfig;
        }        

        /// <summary>
        /// Reads a profile from its element in the profiles file: the element's text is the
        /// configuration string BuildConfigurationString wrote. A value that cannot be read leaves
        /// its property at the default.
        /// </summary>
        public Server(XmlElement _element)
        {
            // ParseQueryString URL-decodes each value and returns null for a key that is absent.
            // For example, inner text "id=main&ftpport=21" gives values["id"] = "main" and
            // values["ftpport"] = "21".
            NameValueCollection values = HttpUtility.ParseQueryString(_element.InnerText);
            // Walks the same property set as BuildConfigurationString, so each key it looks up is
            // one the writer could have produced.
            foreach (PropertyInfo property in LocalStorage.GetLocalStorageProperties(typeof(Server)))
            {
                // Lower-cased in the same way the writer lower-cases names. A property renamed in
                // code no longer finds its old key and stays at its default.
                string value = values[property.Name.ToLower()];
                // An absent key leaves the property as the constructor left it; for example,
                // FTPPort stays 0.
                if (value == null)
                    continue;
                // Any failure in decoding, conversion or the setter is swallowed for this property
                // alone, so one malformed value does not stop the others from loading.
                try
                {
                    // The flag tells XmlDeserialize whether BuildConfigurationString wrote this
                    // property in Base64 form, so that form can be undone before conversion.
                    value = LocalStorage.XmlDeserialize(value, property.IsDefined(typeof(Base64Encoded), true));
                    Type type = property.PropertyType;
                    // Conversion mirrors how the writer produced the text. Strings are set as they
                    // are. Uri and DirectoryInfo are rebuilt from their OriginalString and
                    // FullName. Enums are parsed from the name their invariant ToString wrote.
                    // Everything else goes through Convert.ChangeType with the invariant culture:
                    // "21" becomes 21 for an int, and "True" becomes true for a bool. A relative
                    // URI string makes new Uri throw, which leaves HTTPUri null.
                    if (type == typeof(string))
                        property.SetValue(this, value, null);
                    else if (type == typeof(Uri))
                        property.SetValue(this, new Uri(value), null);
                    else if (type == typeof(DirectoryInfo))
                        property.SetValue(this, new DirectoryInfo(value), null);
                    else if (type.IsEnum)
                        property.SetValue(this, Enum.Parse(type, value), null);
                    else
                        property.SetValue(this, Convert.ChangeType(value, type, CultureInfo.InvariantCulture), null);
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Not marked LocalStorage, so BuildConfigurationString does not write it and the
        /// XmlElement constructor never sets it.
        /// </summary>
        public string LoginId
        {
            get
            {
                return (string)this.m_LoginID;
            }
            set
            {
                this.m_LoginID = value;
            }
        }
        
        [LocalStorage]
        public DirectoryInfo LocalDirectory
        {
            get
            {
                return (DirectoryInfo)this.m_LocalDirectory;
            }
            set
            {
                this.m_LocalDirectory = value;
            }
        }
                
        /// <summary>
        /// Kept only in memory. The getter casts the stored object back to IpAddress.
        /// </summary>
        public IpAddress IP
        {
            get
            {
                return (IpAddress)this.m_IP;
            }
            set
            {
                this.m_IP = value;
            }
        }
                
        [LocalStorage]
        public ServerLocation Location
        {
            get
            {
                return this.m_Location;
            }
            set
            {
                this.m_Location = value;
            }
        }
                
        [LocalStorage]
        public bool Validated
        {
            get
            {
                return this.m_Validated;
            }
            set
            {
                this.m_Validated = value;
            }
        }
                
        /// <summary>
        /// Whether the connections to this server are kept open between requests (HTTP
        /// keep-alive).
        /// </summary>
        public bool HTTPKeepAlive
        {
            get
            {
                return this.m_HTTPKeepAlive;
            }
            set
            {
                this.m_HTTPKeepAlive = value;
            }
        }
        /// <summary>
        /// Starts true and is not among the LocalStorage properties, so every profile read back
        /// from storage keeps the default of true.
        /// </summary>
        private bool m_HTTPKeepAlive = true;

        [LocalStorage]
        public bool AutoLogin
        {
            get
            {
                return this.m_Autologin;
            }
            set
            {
                this.m_Autologin = value;
            }
        }
                
        /// <summary>
        /// Marked Required for validation but not LocalStorage, so it is not in the configuration
        /// string. GetSetupFilename() passes this value on.
        /// </summary>
        [Required]
        public Version Version
        {
            get
            {
                return (Version)this.m_Version;
            }
            set
            {
                this.m_Version = value;
            }
        }
                
        public PhpConfig PHPConfig
        {
            get
            {
                return (PhpConfig)this.m_PHPConfig;
            }
            set
            {
                this.m_PHPConfig = value;
            }
        }

        /// <summary>
        /// The site configuration under the name the client's and the administration's callers
        /// use: the same object as PHPConfig.
        /// </summary>
        public PhpConfig PHPSiteConfiguration
        {
            get
            {
                return this.PHPConfig;
            }
            set
            {
                this.PHPConfig = value;
            }
        }

        /// <summary>
        /// The server's configuration as a whole: its sites by id, and its licence state. Never
        /// null.
        /// </summary>
        public PHPServerConfiguration PHPServerConfiguration
        {
            // Created lazily on first read. Setting null does not stick: the next read replaces it
            // with a fresh, empty PHPServerConfiguration.
            get
            {
                if (this.m_PHPServerConfiguration == null)
                    this.m_PHPServerConfiguration = new PHPServerConfiguration();
                return this.m_PHPServerConfiguration;
            }
            set
            {
                this.m_PHPServerConfiguration = value;
            }
        }
        private PHPServerConfiguration m_PHPServerConfiguration;
                
        public bool IsDisabled
        {
            get
            {
                return this.m_IsDisabled;
            }
            set
            {
                this.m_IsDisabled = value;
            }
        }
                
        [LocalStorage]
        public bool Selected
        {
            get
            {
                return this.m_Selected;
            }
            set
            {
                this.m_Selected = value;
            }
        }
                
        /// <summary>
        /// Usually supplied by the four-argument constructor. A Clone shares the same list, so
        /// users added through either profile show up in both.
        /// </summary>
        public UserList RegisteredUsers
        {
            get
            {
                return (UserList)this.m_RegisteredUsers;
            }
            set
            {
                this.m_RegisteredUsers = value;
            }
        }
                
        public UserGroupList RegisteredGroups
        {
            get
            {
                return (UserGroupList)this.m_RegisteredGroups;
            }
            set
            {
                this.m_RegisteredGroups = value;
            }
        }
                
        [LocalStorage]
        public bool FTPProxyBypassLocal
        {
            get
            {
                return this.m_FTPProxyBypassLocal;
            }
            set
            {
                this.m_FTPProxyBypassLocal = value;
            }
        }
                
        [LocalStorage]
        public bool FTPProxyAuthentication
        {
            get
            {
                return this.m_FTPProxyAuthentication;
            }
            set
            {
                this.m_FTPProxyAuthentication = value;
            }
        }
                
        /// <summary>
        /// Marked Base64Encoded, so its text is Base64 encoded in the configuration string before
        /// URL encoding; the other Base64Encoded settings are handled the same way.
        /// </summary>
        [LocalStorage]
        [Base64Encoded]
        public string FTPProxyUsername
        {
            get
            {
                return (string)this.m_FTPProxyUsername;
            }
            set
            {
                this.m_FTPProxyUsername = value;
            }
        }
                
        [Base64Encoded]
        [LocalStorage]
        public string FTPProxyPassword
        {
            get
            {
                return (string)this.m_FTPProxyPassword;
            }
            set
            {
                this.m_FTPProxyPassword = value;
            }
        }
                
        [LocalStorage]
        [Base64Encoded]
        public string GeoActivationName
        {
            get
            {
                return (string)this.m_GeoActivationName;
            }
            set
            {
                this.m_GeoActivationName = value;
            }
        }
                
        [LocalStorage]
        [Base64Encoded]
        public string GeoActivationEmail
        {
            get
            {
                return (string)this.m_GeoActivationEmail;
            }
            set
            {
                this.m_GeoActivationEmail = value;
            }
        }
                
        [LocalStorage]
        [Base64Encoded]
        public string HTTPPassword
        {
            get
            {
                return (string)this.m_HTTPPassword;
            }
            set
            {
                this.m_HTTPPassword = value;
            }
        }
                
        [LocalStorage]
        [Base64Encoded]
        public string HTTPUsername
        {
            get
            {
                return (string)this.m_HTTPUsername;
            }
            set
            {
                this.m_HTTPUsername = value;
            }
        }

        [LocalStorage]
        public string FTPSecure
        {
            get
            {
                return (string)this.m_FTPSecure;
            }
            set
            {
                this.m_FTPSecure = value;
            }
        }
                
        [LocalStorage]
        public string FTPProxyUrl
        {
            get
            {
                return (string)this.m_FTPProxyUrl;
            }
            set
            {
                this.m_FTPProxyUrl = value;
            }
        }

        [LocalStorage]
        public bool FTPProxyUsage
        {
            get
            {
                return this.m_FTPProxyUsage;
            }
            set
            {
                this.m_FTPProxyUsage = value;
            }
        }
                
        /// <summary>
        /// Stored as invariant digits, for example "8080", and read back with Convert.ChangeType. A
        /// non-numeric value leaves it at 0.
        /// </summary>
        [LocalStorage]
        public int FTPProxyPort
        {
            get
            {
                return this.m_FTPProxyPort;
            }
            set
            {
                this.m_FTPProxyPort = value;
            }
        }
                
        [LocalStorage]
        public int AutologinInstanceNumber
        {
            get
            {
                return this.m_AutologinInstanceNumber;
            }
            set
            {
                this.m_AutologinInstanceNumber = value;
            }
        }
                
        /// <summary>
        /// Kept only in memory; it is not written to the configuration string.
        /// </summary>
        public int TimeDifference
        {
            get
            {
                return this.m_TimeDifference;
            }
            set
            {
                this.m_TimeDifference = value;
            }
        }
                
        [LocalStorage]
        public Rebex.Net.FtpProxyType FTPProxyType
        {
            get
            {
                return this.m_FTPProxyType;
            }
            set
            {
                this.m_FTPProxyType = value;
            }
        }
                
        [LocalStorage]
        public bool HTTPProxyBypassLocal
        {
            get
            {
                return this.m_HTTPProxyBypassLocal;
            }
            set
            {
                this.m_HTTPProxyBypassLocal = value;
            }
        }
                
        [LocalStorage]
        public bool HTTPProxyUsage
        {
            get
            {
                return this.m_HTTPProxyUsage;
            }
            set
            {
                this.m_HTTPProxyUsage = value;
            }
        }
                
        [LocalStorage]
        public bool HTTPProxyAuthentication
        {
            get
            {
                return this.m_HTTPProxyAuthentication;
            }
            set
            {
                this.m_HTTPProxyAuthentication = value;
            }
        }
                
        [LocalStorage]
        [Base64Encoded]
        public string HTTPProxyUsername
        {
            get
            {
                return (string)this.m_HTTPProxyUsername;
            }
            set
            {
                this.m_HTTPProxyUsername = value;
            }
        }
                
        [LocalStorage]
        [Base64Encoded]
        public string HTTPProxyPassword
        {
            get
            {
                return (string)this.m_HTTPProxyPassword;
            }
            set
            {
                this.m_HTTPProxyPassword = value;
            }
        }
                
        [LocalStorage]
        public string HTTPProxyUrl
        {
            get
            {
                return (string)this.m_HTTPProxyUrl;
            }
            set
            {
                this.m_HTTPProxyUrl = value;
            }
        }
                
        [LocalStorage]
        public bool HTTPUseStandardProxy
        {
            get
            {
                return this.m_HTTPUseStandardProxy;
            }
            set
            {
                this.m_HTTPUseStandardProxy = value;
            }
        }
                
        [LocalStorage]
        public int HTTPProxyPort
        {
            get
            {
                return this.m_HTTPProxyPort;
            }
            set
            {
                this.m_HTTPProxyPort = value;
            }
        }
                
        /// <summary>
        /// Uses the same Rebex.Net.FtpProxyType enum as FTPProxyType. It is stored by enum name and
        /// read back with Enum.Parse.
        /// </summary>
        [LocalStorage]
        public Rebex.Net.FtpProxyType HTTPProxyType
        {
            get
            {
                return this.m_HTTPProxyType;
            }
            set
            {
                this.m_HTTPProxyType = value;
            }
        }
                
        [LocalStorage]
        public bool FTPPassive
        {
            get
            {
                return this.m_FTPPassive;
            }
            set
            {
                this.m_FTPPassive = value;
            }
        }
                
        public Visitcard Visitcard
        {
            get
            {
                return (Visitcard)this.m_Visitcard;
            }
            set
            {
                this.m_Visitcard = value;
            }
        }
                
        /// <summary>
        /// Written as OriginalString, so the text is kept exactly as it was given.
        /// GetServerResponseURI derives the post address from this value.
        /// </summary>
        [LocalStorage]
        public Uri HTTPUri
        {
            get
            {
                return (Uri)this.m_HTTPUrl;
            }
            set
            {
                this.m_HTTPUrl = value;
            }
        }
                
        [LocalStorage]
        public string FTPHost
        {
            get
            {
                return (string)this.m_FTPHost;
            }
            set
            {
                this.m_FTPHost = value;
            }
        }
                
        [LocalStorage]
        public string FTPFolder
        {
            get
            {
                return (string)this.m_FTPFolder;
            }
            set
            {
                this.m_FTPFolder = value;
            }
        }
                
        /// <summary>
        /// Required, and returned by ToString, so a profile without an Id shows as null wherever
        /// ToString is used.
        /// </summary>
        [Required]
        [LocalStorage]
        public string Id
        {
            get
            {
                return (string)this.m_Id;
            }
            set
            {
                this.m_Id = value;
            }
        }
                
        [Base64Encoded]
        [LocalStorage]
        public string FTPUser
        {
            get
            {
                return (string)this.m_FTPUser;
            }
            set
            {
                this.m_FTPUser = value;
            }
        }
                
        /// <summary>
        /// Persisted like the other ints. A profile saved with the port unset writes "ftpport=0"
        /// and reads back 0.
        /// </summary>
        [LocalStorage]
        public int FTPPort
        {
            get
            {
                return this.m_FTPPort;
            }
            set
            {
                this.m_FTPPort = value;
            }
        }
                
        [LocalStorage]
        public bool FTPAnonymous
        {
            get
            {
                return this.m_FTPAnonymous;
            }
            set
            {
                this.m_FTPAnonymous = value;
            }
        }

        /// <summary>
        /// Returns the Id directly, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Id;
        }        

        /// <summary>
        /// Name of the element that holds one profile in the profiles file.
        /// </summary>
        public static string GetXmlElementName()
        {
            // Element name used for each profile entry; the XmlElement constructor reads the
            // configuration string from that element's text.
            return "server";
        }

        /// <summary>
        /// The locally stored settings (the properties marked LocalStorage) as one URL-encoded
        /// query string, "name=value&amp;..." with the property names in lower case; values marked
        /// Base64Encoded are Base64 encoded first and unset (null) values are left out. The
        /// XmlElement constructor reads it back.
        /// </summary>
        public string BuildConfigurationString()
        {
            // Pairs are appended in the order GetLocalStorageProperties returns the properties;
            // the reader looks up by name, so the order does not matter to it.
            System.Text.StringBuilder configuration = new System.Text.StringBuilder();
            foreach (PropertyInfo property in LocalStorage.GetLocalStorageProperties(typeof(Server)))
            {
                object value = property.GetValue(this, null);
                // Null values are left out, so the reader leaves those properties at their
                // defaults. An empty string is still written, as "name=".
                if (value == null)
                    continue;
                string text;
                // Each branch produces text the reader's matching branch can turn back.
                // IFormattable covers ints and enums and formats them invariantly. bool falls to
                // ToString and gives "True" or "False", which Convert.ChangeType accepts.
                if (value is Uri)
                    text = ((Uri)value).OriginalString;
                else if (value is FileSystemInfo)
                    text = ((FileSystemInfo)value).FullName;
                else if (value is IFormattable)
                    text = ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
                else
                    text = value.ToString();
                // Base64 comes before URL encoding, so the characters '+', '/' and '=' in the
                // Base64 text are escaped and cannot split or corrupt a pair.
                if (property.IsDefined(typeof(Base64Encoded), true))
                    text = Base64.Encode(text);
                // The separator goes only between pairs, so the string neither starts nor ends
                // with '&'.
                if (configuration.Length > 0)
                    configuration.Append('&');
                // For example, Id "main" and FTPPort 21 add "id=main" and "ftpport=21". A space in
                // a value becomes '+', which ParseQueryString decodes back to a space.
                configuration.Append(property.Name.ToLower()).Append('=').Append(HttpUtility.UrlEncode(text));
            }
            return configuration.ToString();
        }

        /// <summary>
        /// A shallow copy: the copy shares the user and group lists, the PHP configuration and the
        /// other referenced objects with this profile.
        /// </summary>
        public Server Clone()
        {
            // Value fields are copied, so changing FTPPort on the copy leaves the original
            // unchanged. Reference fields such as RegisteredUsers, HTTPUri and LocalDirectory
            // point to the same objects in both profiles.
            return (Server)this.MemberwiseClone();
        }
        
        private void ReceiveResult(IAsyncResult _res)
        {
        }
        
        /// <summary>
        /// Returns an empty string whatever protocol is passed.
        /// </summary>
        public string GetAddLink(string _protocol)
        {
            return "";
        }
        
        public string GetSetupFilename()
        {
            // Uses the profile's own Version. The string overload lets a caller name another
            // version instead.
            return StaticTools.GetSetupFilename(this.Version);
        }
        
        public string GetSetupFilename(string _version)
        {
            return StaticTools.GetSetupFilename(_version);
        }
        
        /// <summary>
        /// The address that answers the programs' posts: the server's folder that HTTPUri names,
        /// ending in a slash (its fragment and query left out), so that paths such as
        /// "cron/cron.php" or a query can be appended to it. Null while HTTPUri is unset.
        /// </summary>
        public Uri GetServerResponseURI()
        {
            // An unset HTTPUri gives null rather than an exception, so callers must check the
            // result.
            if (this.HTTPUri == null)
            {
                return null;
            }
            // UriBuilder works on a new object, so HTTPUri itself is not changed by the edits
            // below.
            UriBuilder builder = new UriBuilder(this.HTTPUri);
            // Both are cleared so that the query and fragment of HTTPUri are not carried into
            // addresses built from this base.
            builder.Fragment = string.Empty;
            builder.Query = string.Empty;
            if (!builder.Path.EndsWith("/"))
            {
                builder.Path += "/";
            }
            return builder.Uri;
        }

        /// <summary>
        /// Returns null for every profile, as do the Geo image and map getters and the setup URI
        /// getters below.
        /// </summary>
        public Uri GetProfileUri()
        {
            return null;
        }
        
        public Uri GetGeoDefaultMap()
        {
            return null;
        }
        
        public Uri GetGeoDefaultImageVisitor()
        {
            return null;
        }

        public Uri GetGeoDefaultImageVisitorChat()
        {
            return null;
        }

        public Uri GetGeoDefaultImageVisitorSelectedChat()
        {
            return null;
        }

        public Uri GetGeoDefaultImageVisitorSelected()
        {
            return null;
        }

        public Uri GetSetupUri()
        {
            return null;
        }
        
        public Uri GetSetupInfoUri(Version _serverVersion)
        {
            return null;
        }
        
        /// <summary>
        /// Returns an empty string for every profile.
        /// </summary>
        public string GetActivationKey()
        {
            return "";
        }
    }
}
