/*
 * Bundles a user list, a group list, a PHP configuration and a backup import result, each held in
 * its own field and read or replaced through a matching get/set property. The three-argument
 * constructor is the only member shown that fills any of these fields.
 */
using System.IO;
using System.Xml;
using System.Web;

namespace RennoVo
{
    public class ServerBackup
    {
        private UserList m_Users;
        private UserGroupList m_Groups;
        private PhpConfig m_PHPConfig;
        /// <summary>
        /// No constructor sets this field, so it stays null until the ImportResult setter assigns
        /// it.
        /// </summary>
        private BackupImportResult m_ImportResult;

        public BackupImportResult ImportResult
        {
            get { return m_ImportResult; }
            set { m_ImportResult = value; }
        }

        public UserList Users
        {
            get { return m_Users; }
            set { m_Users = value; }
        }
        public UserGroupList Groups
        {
            get { return m_Groups; }
            set { m_Groups = value; }
        }
        public PhpConfig PHPConfig
        {
            get { return m_PHPConfig; }
            set { m_PHPConfig = value; }
        }
        /// <summary>
        /// All four fields remain null here, so callers must assign the properties before reading
        /// them.
        /// </summary>
        public ServerBackup() { }

        public ServerBackup(FileInfo _xmlFile)
        {
        }
        
        /// <summary>
        /// Stores the three references exactly as passed, without null checks or copies. Later
        /// changes made through the caller's own references are therefore visible here, and the
        /// import result stays null.
        /// </summary>
        public ServerBackup(UserList _Users, UserGroupList _Groups, PhpConfig _PHPConfig)
        {
            this.m_Users = _Users;
            this.m_Groups = _Groups;
            this.m_PHPConfig = _PHPConfig;
        }

        public void Export(FileInfo _xmlFile)
        {
        }

        public void Import(FileInfo _xmlFile)
        {
        }

        private XmlElement BuildExportUsers(XmlDocument _xmlDoc)
        {
            return null;
        }

        private XmlElement BuildExportGroups(XmlDocument _xmlDoc)
        {
            return null;
        }

        private XmlElement BuildExportConfig(XmlDocument _xmlDoc)
        {
            return null;
        }
    }
}
