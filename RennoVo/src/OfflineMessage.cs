/*
 * Models one offline message and fills it from one of two sources. One is a messages-list row
 * bound to a DataRowView, which gives plain column values. The other is a server XML node, whose
 * attributes and text are Base64 encoded. Most fields are held as object, and each property casts
 * its field back to its type. The string getters turn null into an empty string, so the Column*
 * properties can feed list columns directly. ToString gives the id.
 */
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace RennoVo
{
    public class OfflineMessage
    {
        /// <summary>
        /// Stored as object. Only the typed setters and constructors write it, so the cast in each
        /// getter matches what was stored.
        /// </summary>
        private object m_Creator;
        private object m_Created;
        private object m_Image;
        private PostActionType m_PostActionType;
        private object m_Id;
        private object m_MailText;
        private object m_GroupName;
        private bool m_New;
        private object m_Editor;
        private object m_ServerId;
        private TicketStatus m_Status;
        /// <summary>
        /// Created empty with the instance and never replaced. Callers fill it through
        /// CustomFields, which has no setter.
        /// </summary>
        private Dictionary<int, string> m_CustomFields = new Dictionary<int, string>();

        /// <summary>
        /// Only the creator and timestamp are set here, so Id, Editor, ServerId, MailText and
        /// ColumnGroup read as empty strings through their null fallbacks.
        /// </summary>
        public OfflineMessage()
        {
            m_Creator = new User(string.Empty, UserType.External);
            m_Created = new Timestamp();
        }

        /// <summary>
        /// The message of a row of the messages list (a row of the local store's messages
        /// table); the text comes apart, as the list shows it cut.
        /// </summary>
        public OfflineMessage(DataGridViewRow _row, string _text)
        {
            // The row must be bound to a DataRowView. Any other bound item fails this cast, and an
            // unbound row gives null, so the first column read throws.
            DataRowView view = (DataRowView)_row.DataBoundItem;
            User creator = new User(view["userid"].ToString(), UserType.External);
            creator.Email = view["email"].ToString();
            creator.Company = view["company"].ToString();
            creator.Fullname = view["fullname"].ToString();
            creator.Ip = view["ip"].ToString();
            m_Creator = creator;
            m_Id = view["id"].ToString();
            m_GroupName = view["groupname"].ToString();
            // timestart holds DateTime ticks, tagged as UTC. A value of 0 gives midnight, 1
            // January of year 1.
            m_Created = new Timestamp(new System.DateTime(System.Convert.ToInt64(view["timestart"]), System.DateTimeKind.Utc));
            m_MailText = _text;
            // Any positive isnew value, such as 1 or 2, marks the message new. A value of 0 or a
            // negative one marks it read.
            m_New = System.Convert.ToInt32(view["isnew"]) > 0;
            m_Editor = view["editor"].ToString();
            m_ServerId = view["serverid"].ToString();
            // In progress with its editor; an editor without it closed the message.
            m_Status = view["inprogress"].ToString() == "1" ? TicketStatus.InProgress : ((string)m_Editor != string.Empty ? TicketStatus.Closed : TicketStatus.Open);
        }

        /// <summary>
        /// A message as the server sends it: Base64 attributes i (id), ct (created, Unix time,
        /// moved by the server's time difference), uid, n (name), e (e-mail), c (company),
        /// g (group), ip, sid (server id), ed (editor), st (status: 0 open, 1 in progress, 2
        /// closed); the text is the node's Base64 content.
        /// </summary>
        public OfflineMessage(XmlNode _message, int _difference)
        {
            // A missing attribute reads as an empty string, so a node without uid still yields a
            // creator, with an empty id.
            User creator = new User(Read(_message, "uid"), UserType.External);
            creator.Fullname = Read(_message, "n");
            creator.Email = Read(_message, "e");
            creator.Company = Read(_message, "c");
            creator.Ip = Read(_message, "ip");
            m_Creator = creator;
            m_Id = Read(_message, "i");
            m_GroupName = Read(_message, "g");
            int created;
            // If ct is missing or not a number, TryParse leaves created at 0, and that 0 is what
            // Timestamp receives.
            int.TryParse(Read(_message, "ct"), out created);
            m_Created = new Timestamp(created, _difference, TimeDifferenceOperation.Subtract);
            m_MailText = Base64.Decode(_message.InnerText);
            // Messages from the server always start as new. Only the row constructor reads the
            // flag from stored data.
            m_New = true;
            m_Editor = Read(_message, "ed");
            m_ServerId = Read(_message, "sid");
            int status;
            // A missing or unparsable st leaves status 0. Only 1 and 2 map to in progress and
            // closed, so any other number, such as 5, counts as open.
            int.TryParse(Read(_message, "st"), out status);
            m_Status = status == 1 ? TicketStatus.InProgress : (status == 2 ? TicketStatus.Closed : TicketStatus.Open);
        }

        /// <summary>
        /// The node should be an element, because XmlNode.Attributes is null for other node kinds
        /// and indexing it would throw.
        /// </summary>
        private static string Read(XmlNode _node, string _attribute)
        {
            return _node.Attributes[_attribute] != null ? Base64.Decode(_node.Attributes[_attribute].InnerText) : string.Empty;
        }

        public string ServerId
        {
            get
            {
                return (string)m_ServerId ?? string.Empty;
            }
            set
            {
                m_ServerId = value;
            }
        }

        public Image Image
        {
            get
            {
                // No constructor sets the image, so this returns null until a caller assigns one.
                return (Image)m_Image;
                
            }
            set
            {
                m_Image = value;
            }
        }

        public bool New
        {
            get
            {
                return m_New;
                
            }
            set
            {
                m_New = value;
            }
        }

        public Timestamp Created
        {
            get
            {
                return (Timestamp)m_Created;
                
            }
            set
            {
                m_Created = value;
            }
        }

        public string Id
        {
            get
            {
                return (string)m_Id ?? string.Empty;
            }
            set
            {
                m_Id = value;
            }
        }

        public string Editor
        {
            get
            {
                return (string)m_Editor ?? string.Empty;
            }
            set
            {
                m_Editor = value;
            }
        }
        /// <summary>
        /// Neither constructor sets this, so it holds the enum's default value until assigned.
        /// </summary>
        public PostActionType PostActionType
        {
            get
            {
                return m_PostActionType;
            }
            set
            {
                m_PostActionType = value;
            }
        }

        /// <summary>
        /// Open, in progress or closed.
        /// </summary>
        public TicketStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        /// <summary>
        /// The values of the site's custom input fields, by the field's index.
        /// </summary>
        public Dictionary<int, string> CustomFields
        {
            // The dictionary is handed out itself, not a copy, so changes by a caller show up in
            // this message.
            get { return m_CustomFields; }
        }

        public User Creator
        {
            get
            {
                // The Column* getters read Creator without a null check. Assigning null here makes
                // ColumnEmail, ColumnCompany and ColumnName throw.
                return (User)m_Creator;
            }
            set
            {
                m_Creator = value;
            }
        }

        public string ColumnCreated
        {
            get
            {
                // Returns an empty string when Created has been set to null.
                return Created != null ? Created.ToString() : "";
            }
        }

        public string ColumnEmail
        {
            get
            {
                return Creator.Email ?? "";
            }
        }

        public string ColumnCompany
        {
            get
            {
                return Creator.Company ?? "";
            }
        }

        /// <summary>
        /// There is no setter; only the constructors give the text.
        /// </summary>
        public string MailText
        {
            get
            {
                return (string)m_MailText ?? "";
            }
        }

        public string ColumnName
        {
            get
            {
                return Creator.Fullname ?? "";
            }
        }

        public string ColumnGroup
        {
            get
            {
                return (string)m_GroupName ?? "";
            }
            set
            {
                m_GroupName = value;
            }
        }

        /// <summary>
        /// A message built with the parameterless constructor prints as an empty string.
        /// </summary>
        public override string ToString()
        {
            return Id;
        }
    }
}
