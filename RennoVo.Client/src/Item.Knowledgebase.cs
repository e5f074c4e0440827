/*
 * Holds knowledge base entries and their per-entry settings, and turns them into the forms the
 * client needs. A QrdItem is built from a database row, a Base64-attribute XML node, another item,
 * or raw values, and always ends up with its own KnowledgebaseSettings object. ToQueueXml writes
 * the same sixteen attributes that the XmlNode constructor reads. Link and file items can be
 * rendered as plain text, HTML anchors or download URLs through a Server. Value is stored as HTML
 * and its plain-text form is derived lazily.
 */
using System;
using System.Web;
using System.Xml;
using System.Data.Common;

namespace RennoVo
{
    /// <summary>
    /// Flags and strings that configure how a knowledge base entry is shared, searched and
    /// triggered; fields are public and may be changed directly.
    /// </summary>
    public class KnowledgebaseSettings
    {
        /// <summary>
        /// Each read builds a new EditKnowledgebaseSettings around this instance and overwrites
        /// m_Editor, so two reads return two different editor objects.
        /// </summary>
        public EditKnowledgebaseSettings Editor { get { m_Editor = new EditKnowledgebaseSettings(this); return m_Editor; } }
        public string ShortcutLocalKeys;
        public string ShortcutPublicWord;
        public string Tags;
        public string Languages;
        public bool FulltextSearch;
        public bool AllowBotAccess;
        public bool IsPublic;
        public bool CloseChatLocal;
        private EditKnowledgebaseSettings m_Editor;
        /// <summary>
        /// String fields start as empty strings so that string operations on a freshly created
        /// instance do not meet null.
        /// </summary>
        public KnowledgebaseSettings()
        {
            ShortcutLocalKeys = "";
            ShortcutPublicWord = "";
            Tags = "";
            Languages = "";
        }

        /// <summary>
        /// Field-by-field copy, so the new instance shares no settings object with _copy. The
        /// empty-string defaults are replaced by whatever _copy holds, including null.
        /// </summary>
        public KnowledgebaseSettings(KnowledgebaseSettings _copy)
        {
            ShortcutLocalKeys = "";
            ShortcutPublicWord = "";
            Tags = "";
            Languages = "";

            CloseChatLocal = _copy.CloseChatLocal;
            ShortcutLocalKeys = _copy.ShortcutLocalKeys;
            ShortcutPublicWord = _copy.ShortcutPublicWord;
            Tags = _copy.Tags;
            FulltextSearch = _copy.FulltextSearch;
            IsPublic = _copy.IsPublic;
            Languages = _copy.Languages;
            AllowBotAccess = _copy.AllowBotAccess;
        }

        /// <summary>
        /// Converts editor state back into a settings object by taking the same eight values as the
        /// copy constructor.
        /// </summary>
        public KnowledgebaseSettings(EditKnowledgebaseSettings _copy)
        {
            ShortcutLocalKeys = "";
            ShortcutPublicWord = "";
            Tags = "";
            Languages = "";

            CloseChatLocal = _copy.CloseChatLocal;
            ShortcutLocalKeys = _copy.ShortcutLocalKeys;
            ShortcutPublicWord = _copy.ShortcutPublicWord;
            Tags = _copy.Tags;
            FulltextSearch = _copy.FulltextSearch;
            IsPublic = _copy.IsPublic;
            Languages = _copy.Languages;
            AllowBotAccess = _copy.AllowBotAccess;
        }
    }

    /// <summary>
    /// One entry of the knowledge base tree. ParentId links it to its folder, Type decides how
    /// Value is read (HTML text, link target or file mask), and Settings holds the sharing and
    /// search options.
    /// </summary>
    public class QrdItem
    {

        private bool m_Expanded;
        private bool m_IsLocal;
        private bool m_IsDiscarded;
        private AutoReply m_AutoReply;
        private string m_Id;
        private string m_Value;
        /// <summary>
        /// Cache for ValuePlain. Null or empty means it has not been computed for the current
        /// Value.
        /// </summary>
        private string m_ValuePlain;
        private string m_Title;
        private KnowledgebaseSettings m_Settings;
        private string m_ParentId;
        private QrdItemType m_Type;
        private QrdSpecialItemType m_Special;
        private string m_OwnerId;
        private string m_EditorId;
        private Timestamp m_Edited;
        private int m_Rank;
        private long m_Size;
        public KnowledgebaseSettings Settings { get { return m_Settings; } set { m_Settings = value; } }
        public long Size { get { return m_Size; } set { m_Size = value; } }
        public int Rank { get { return m_Rank; } set { m_Rank = value; } }
        public Timestamp Edited { get { return m_Edited; } set { m_Edited = value; } }
        public string OwnerId { get { return m_OwnerId; } set { m_OwnerId = value; } }
        public AutoReply AutoReply { get { return m_AutoReply; } set { m_AutoReply = value; } }
        public string EditorId { get { return m_EditorId; } set { m_EditorId = value; } }
        public bool Expanded { get { return m_Expanded; } set { m_Expanded = value; } }
        public bool IsLocal { get { return m_IsLocal; } set { m_IsLocal = value; } }
        public bool IsDiscarded { get { return m_IsDiscarded; } set { m_IsDiscarded = value; } }
        public string Id { get { return m_Id; } set { m_Id = value; } }
        public string ParentId { get { return m_ParentId; } set { m_ParentId = value; } }
        /// <summary>
        /// The setter empties the plain-text cache so that ValuePlain is rebuilt from the new HTML.
        /// Constructors assign m_Value directly and leave the cache unset, which has the same
        /// effect.
        /// </summary>
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; m_ValuePlain = string.Empty; }
        }
        /// <summary>
        /// Computed on first read after Value changes: tags are stripped, entities decoded, and the
        /// result trimmed. When Value is null or empty, the cached field is returned unchanged,
        /// which may be null.
        /// </summary>
        public string ValuePlain
        {
            get 
            {
                if (!string.IsNullOrEmpty(m_Value) && string.IsNullOrEmpty(m_ValuePlain))
                    m_ValuePlain = StringFunctions.HTMLDecode(StringFunctions.HTMLStripTags(m_Value, true)).Trim();
                return m_ValuePlain; 
            }
        }
        public string Title { get { return m_Title; } set { m_Title = value; } }
        public QrdItemType Type { get { return m_Type; } set { m_Type = value; } }
        public QrdSpecialItemType Special { get { return m_Special; } set { m_Special = value; } }
        /// <summary>
        /// Only the id and default settings are set; Value, Title and Edited stay null.
        /// </summary>
        public QrdItem(string _id)
        {
            m_Id = "";
            m_Settings = new KnowledgebaseSettings();
            m_Id = _id;
        }

        /// <summary>
        /// Creates a new entry with a fresh 32-hex-digit id (Guid "N" format). When _settings is
        /// given, a copy is taken so that later changes by the caller do not reach this item; null
        /// gives default settings.
        /// </summary>
        public QrdItem(string _title, string _innerHtml, KnowledgebaseSettings _settings, long _size, QrdItemType _type, string _ownerId)
        {
            m_Id = "";
            m_Settings = new KnowledgebaseSettings();
            m_Value = _innerHtml;
            m_Title = _title;
            if (_settings != null)
                m_Settings = new KnowledgebaseSettings(_settings);
            m_Size = _size;
            m_Id = Guid.NewGuid().ToString("N");
            m_Type = _type;
            m_OwnerId = _ownerId;
            m_Edited = new Timestamp();
        }

        /// <summary>
        /// Reads one row. GetString throws on a DB null, so every column read with it must hold a
        /// value. Only the two shortcut columns go through GetValue().ToString(), which turns a DB
        /// null into an empty string. size is stored as text, and Convert.ToInt64 throws if it is
        /// not numeric.
        /// </summary>
        public QrdItem(DbDataReader _reader)
        {
            m_Id = "";
            m_Settings = new KnowledgebaseSettings();
            m_Value = _reader.GetString(_reader.GetOrdinal("inner_html"));
            m_Title = _reader.GetString(_reader.GetOrdinal("title"));
            m_Id = _reader.GetString(_reader.GetOrdinal("qrd_id"));
            m_ParentId = _reader.GetString(_reader.GetOrdinal("qrd_parent"));
            m_Type = (QrdItemType)_reader.GetInt16(_reader.GetOrdinal("type"));
            m_Expanded = _reader.GetInt16(_reader.GetOrdinal("expanded")) == 1;
            // Unlike the other flag columns, local counts as set only when it holds -1; a value of
            // 1 leaves IsLocal false.
            m_IsLocal = _reader.GetInt16(_reader.GetOrdinal("local")) == -1;
            m_IsDiscarded = _reader.GetInt16(_reader.GetOrdinal("discarded")) == 1;
            m_Rank = _reader.GetInt32(_reader.GetOrdinal("qrd_rank"));
            m_Settings.Tags = _reader.GetString(_reader.GetOrdinal("tags"));
            m_Edited = new Timestamp(_reader.GetInt32(_reader.GetOrdinal("edited")));
            m_OwnerId = _reader.GetString(_reader.GetOrdinal("owner_user_id"));
            m_Size = Convert.ToInt64(_reader.GetString(_reader.GetOrdinal("size")));
            m_Settings.CloseChatLocal = _reader.GetInt16(_reader.GetOrdinal("close_chat")) == 1;
            m_Settings.ShortcutLocalKeys = _reader.GetValue(_reader.GetOrdinal("shortcut_local")).ToString();
            m_Settings.Languages = _reader.GetString(_reader.GetOrdinal("languages")).ToString();
            m_Settings.IsPublic = _reader.GetInt16(_reader.GetOrdinal("ispublic")) == 1;
            m_Settings.FulltextSearch = _reader.GetInt16(_reader.GetOrdinal("fulltextsearch")) == 1;
            m_Settings.AllowBotAccess = _reader.GetInt16(_reader.GetOrdinal("robot_access")) == 1;
            m_Settings.ShortcutPublicWord = _reader.GetValue(_reader.GetOrdinal("shortcut_public")).ToString();
        }

        /// <summary>
        /// Duplicates an item with the same Id, so ResetId is needed if both must coexist as
        /// separate entries. EditorId, Special and AutoReply are not carried over, and Settings is
        /// rebuilt through the settings copy constructor.
        /// </summary>
        public QrdItem(QrdItem _item)
        {
            m_Id = "";
            m_Settings = new KnowledgebaseSettings();
            m_Value = _item.Value;
            m_Title = _item.Title;
            m_Settings = new KnowledgebaseSettings(_item.Settings);
            m_Id = _item.Id;
            m_ParentId = _item.ParentId;
            m_Type = _item.Type;
            m_Expanded = _item.Expanded;
            m_IsLocal = _item.IsLocal;
            m_IsDiscarded = _item.m_IsDiscarded;
            m_Rank = _item.Rank;
            m_OwnerId = _item.OwnerId;
            m_Edited = _item.Edited;
            m_Size = _item.Size;
        }

        /// <summary>
        /// Every attribute below must be present: a missing one makes the indexer return null and
        /// the InnerText access throw. The edit time is shifted by _difference through
        /// TimeDifferenceOperation.Add. Boolean attributes are true only when they decode to
        /// exactly "true". CloseChatLocal, ShortcutLocalKeys, Expanded and IsLocal are not read
        /// from the node.
        /// </summary>
        public QrdItem(XmlNode _node, int _difference)
        {
            m_Id = "";
            m_Settings = new KnowledgebaseSettings();
            m_Value = Base64.Decode(_node.InnerText);
            m_Title = Base64.Decode(_node.Attributes["t"].InnerText);
            m_Id = Base64.Decode(_node.Attributes["id"].InnerText);
            m_ParentId = Base64.Decode(_node.Attributes["pid"].InnerText);
            m_OwnerId = Base64.Decode(_node.Attributes["oid"].InnerText);
            m_EditorId = Base64.Decode(_node.Attributes["eid"].InnerText);
            m_Settings.Tags = Base64.Decode(_node.Attributes["tags"].InnerText);
            m_Type = (QrdItemType)int.Parse(Base64.Decode(_node.Attributes["type"].InnerText));
            m_Edited = new Timestamp(int.Parse(Base64.Decode(_node.Attributes["e"].InnerText)), _difference, TimeDifferenceOperation.Add);
            m_Rank = int.Parse(Base64.Decode(_node.Attributes["rank"].InnerText));
            m_IsDiscarded = Base64.Decode(_node.Attributes["discarded"].InnerText) == "true";
            m_Size = Convert.ToInt64(Base64.Decode(_node.Attributes["size"].InnerText));
            m_Settings.Languages = Base64.Decode(_node.Attributes["langs"].InnerText);
            m_Settings.IsPublic = Base64.Decode(_node.Attributes["ispub"].InnerText)=="true";
            m_Settings.FulltextSearch = Base64.Decode(_node.Attributes["fts"].InnerText) == "true";
            m_Settings.AllowBotAccess = Base64.Decode(_node.Attributes["robbas"].InnerText) == "true";
            m_Settings.ShortcutPublicWord = Base64.Decode(_node.Attributes["scut"].InnerText);
        }

        /// <summary>
        /// Built-in folder whose Id is the enum's integer value as text, so a special value of 3
        /// gives Id "3". This ties the id to the enum numbering rather than to a Guid.
        /// </summary>
        public QrdItem(QrdSpecialItemType _special, string _title)
        {
            m_Id = "";
            m_Settings = new KnowledgebaseSettings();
            m_Id = ((int)_special).ToString();
            m_Value = string.Empty;
            m_Title = _title;
            m_Type = QrdItemType.Folder;
            m_Special = _special;
            m_Edited = new Timestamp();
        }

        /// <summary>
        /// The item as the server sends it with the poll and takes it with SendResources: an
        /// r element whose attributes the XmlNode constructor reads, the value as its text, all
        /// Base64 encoded.
        /// </summary>
        public string ToQueueXml()
        {
            // Null strings are written as empty strings, and a null Edited as 0, so the reader
            // gets "" where this item held null. The edit time is written without reversing the
            // offset that the XmlNode constructor adds.
            string[,] attributes = { { "t", m_Title }, { "id", m_Id }, { "pid", m_ParentId }, { "oid", m_OwnerId }, { "eid", m_EditorId },
                { "tags", m_Settings.Tags }, { "type", ((int)m_Type).ToString() }, { "e", (m_Edited != null ? m_Edited.UnixTimestamp : 0).ToString() },
                { "rank", m_Rank.ToString() }, { "discarded", m_IsDiscarded ? "true" : "false" }, { "size", m_Size.ToString() },
                { "langs", m_Settings.Languages }, { "ispub", m_Settings.IsPublic ? "true" : "false" }, { "fts", m_Settings.FulltextSearch ? "true" : "false" },
                { "robbas", m_Settings.AllowBotAccess ? "true" : "false" }, { "scut", m_Settings.ShortcutPublicWord } };
            string xml = "<r";
            for (int i = 0; i < attributes.GetLength(0); i++)
                xml += " " + attributes[i, 0] + "=\"" + Base64.Encode(attributes[i, 1] ?? string.Empty) + "\"";
            return xml + ">" + Base64.Encode(m_Value ?? string.Empty) + "</r>";
        }

        /// <summary>
        /// Gives the item a new 32-hex-digit id, for example after the copy constructor has
        /// duplicated an existing one.
        /// </summary>
        public void ResetId()
        {
            m_Id = Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// For file entries Value holds the file mask; Title becomes the file name, and Size and Id
        /// pass through.
        /// </summary>
        public FileItem GetFileItem()
        {
            FileItem localFile = new FileItem()
            {
                FileMask = m_Value,
                FileName = Title,
                Size = m_Size,

                Id = Id
            };
            return localFile;
        }

        /// <summary>
        /// Link and file entries are turned into a copy with the anchor HTML as Value and Type
        /// HTMLResource; the Value setter also clears the copy's plain-text cache. Any other type
        /// returns this same instance, so changing the result changes the original.
        /// </summary>
        public QrdItem ToHTML(Server _server, bool _targetBlank)
        {
            if (m_Type == QrdItemType.Link || m_Type == QrdItemType.FileExternal || m_Type == QrdItemType.FileInternal)
            {
                return new QrdItem(this) { Value = GetHTMLLink(_server, "", _targetBlank), Type = QrdItemType.HTMLResource };
            }
            else return this;
        }

        /// <summary>
        /// File entries become a Link copy whose Value is the absolute download URL built from the
        /// Server. Links and other types return this same instance.
        /// </summary>
        public QrdItem ToLink(Server _server)
        {
            if (m_Type == QrdItemType.FileExternal || m_Type == QrdItemType.FileInternal)
                return new QrdItem(this) { Type = QrdItemType.Link, Value = GetFileItem().GetDownloadUrl(_server).AbsoluteUri, Title = Title };
            return this;
        }


        /// <summary>
        /// Only file types need the Server. Link and every other type return the stored Value
        /// unchanged.
        /// </summary>
        public string GetValue(Server _server)
        {
            if (m_Type == QrdItemType.Link)
                return m_Value;
            else if (m_Type == QrdItemType.FileExternal || m_Type == QrdItemType.FileInternal)
                return GetFileItem().GetDownloadUrl(_server).AbsoluteUri;
            return m_Value;
        }

        /// <summary>
        /// HTML resources lose their tags. Links get the title in front: a title "Docs" gives "Docs
        /// - ", a newline, then the URL. File types yield just their download URL.
        /// </summary>
        public string GetPlainValue(Server _server)
        {
            string plain = GetValue(_server);

            if (Type == QrdItemType.HTMLResource)
            {
                plain = StringFunctions.HTMLStripTags(plain, false, true);
            }
            else if(Type == QrdItemType.Link)
            {
                plain = Title + " - " + Environment.NewLine + plain;
            }

            return plain;
        }

        /// <summary>
        /// Links are HTML-encoded into an underlined anchor, and _fontface is not applied to them.
        /// File entries defer to FileItem.GetHTMLLink, the only branch that uses _fontface. Other
        /// types return Value as raw HTML, or "" when it is null or empty.
        /// </summary>
        public string GetHTMLLink(Server _server, string _fontface, bool _targetBlank)
        {
            string targetBlank = _targetBlank ? " target=\"_blank\"" : "";

            if (m_Type == QrdItemType.Link)
                return "<a href=\"" + HttpUtility.HtmlAttributeEncode(m_Value) + "\"" + targetBlank + "><font color=\"#000099\"><u>" + HttpUtility.HtmlEncode(m_Title) + "</u></font></a>";
            else if (m_Type == QrdItemType.FileExternal || m_Type == QrdItemType.FileInternal)
                return GetFileItem().GetHTMLLink(_server, _fontface);
            else if (!string.IsNullOrEmpty(m_Value))
                return m_Value;
            else
                return "";
        }

        /// <summary>
        /// Unlike GetHTMLLink, this anchor is bold and sets the font face; the two branches differ
        /// only in the target attribute. Uri, font and title are all encoded.
        /// </summary>
        public static string GetLink(string _font, string _uri, string _title, bool _targetBlank)
        {
            if (_targetBlank)
                return "<a href=\"" + HttpUtility.HtmlAttributeEncode(_uri) + "\" target=\"_blank\"><font face=\"" + HttpUtility.HtmlAttributeEncode(_font) + "\" color=\"#000099\"><b>" + HttpUtility.HtmlEncode(_title) + "</b></font></a>";
            else
                return "<a href=\"" + HttpUtility.HtmlAttributeEncode(_uri) + "\"><font face=\"" + HttpUtility.HtmlAttributeEncode(_font) + "\" color=\"#000099\"><b>" + HttpUtility.HtmlEncode(_title) + "</b></font></a>";
        }

        /// <summary>
        /// A link with no title shows its URL instead. Other types return Title even when it is
        /// null.
        /// </summary>
        public override string ToString()
        {
            if (m_Type == QrdItemType.Link)
                return string.IsNullOrEmpty(m_Title) ? m_Value : m_Title;
            return m_Title;
        }
    }
}
