using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace RennoVo
{
    /// <summary>
    /// A visitor message left while no operator was online. It can be built empty, from a
    /// DataGridViewRow with text, or from an XmlNode. The Column properties give grid cell text.
    /// </summary>
    public class OfflineMessage
    {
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

        public OfflineMessage()
        {
            
        }

        public OfflineMessage(DataGridViewRow _row, string _text)
        {
            
        }

        public OfflineMessage(XmlNode _message, int _difference)
        {
            
        }

        public string ServerId
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }

        /// <summary>
        /// The property shares its type's name, as PostActionType does below. C# resolves each use
        /// to the type or the property by context.
        /// </summary>
        public Image Image
        {
            get
            {
                return null;
                
            }
            set
            {
                
            }
        }

        public bool New
        {
            get
            {
                return true;
                
            }
            set
            {
                
            }
        }

        public Timestamp Created
        {
            get
            {
                return null;
                
            }
            set
            {
                
            }
        }

        public string Id
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }

        public string Editor
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }
        public PostActionType PostActionType
        {
            get
            {
                return m_PostActionType;
            }
            set
            {
                
            }
        }

        public User Creator
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public string ColumnCreated
        {
            get
            {
                return "";
            }
        }

        public string ColumnEmail
        {
            get
            {
                return "";
            }
        }

        public string ColumnCompany
        {
            get
            {
                return "";
            }
        }

        public string MailText
        {
            get
            {
                return "";
            }
        }

        public string ColumnName
        {
            get
            {
                return "";
            }
        }

        public string ColumnGroup
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }

        /// <summary>
        /// List and combo box controls display an item's ToString() text, so this override sets how
        /// the message appears there.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
