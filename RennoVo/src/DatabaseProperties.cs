/*
 * Holds the settings for one database connection, with a validation flag and a compression flag
 * that a property grid does not show.
 */
using System;
using System.ComponentModel;

namespace RennoVo
{
    public class DatabaseProperties
    {
        private bool m_DatabaseCompression = false;

        private bool m_Validated = false;
        /// <summary>
        /// Strings start empty rather than null.
        /// </summary>
        private string m_DatabaseHost = "";
        private string m_DatabaseUser = "";
        private string m_DatabasePassword = "";
        private string m_DatabaseName = "";
        private string m_DatabasePrefix = "";
        /// <summary>
        /// New settings default to MySQL.
        /// </summary>
        private DatabaseSystem m_Type = DatabaseSystem.MySQL;

        public DatabaseProperties()
        {
        }

        public DatabaseSystem Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Browsable(false) hides this flag from a PropertyGrid, so only code sets it.
        /// </summary>
        [Browsable(false)]
        public bool Validated
        {
            get { return m_Validated; }
            set { m_Validated = value; }
        }

        /// <summary>
        /// Also hidden from a property grid; it starts off false.
        /// </summary>
        [Browsable(false)]
        public bool Compression
        {
            get { return m_DatabaseCompression; }
            set { m_DatabaseCompression = value; }
        }
        public string Host
        {
            get { return m_DatabaseHost; }
            set { m_DatabaseHost = value; }
        }
        public string User
        {
            get { return m_DatabaseUser; }
            set { m_DatabaseUser = value; }
        }

        /// <summary>
        /// PasswordPropertyText makes a property grid mask the value; the string is still stored
        /// and returned as plain text.
        /// </summary>
        [PasswordPropertyText(true)]
        public string Password
        {
            get { return m_DatabasePassword; }
            set { m_DatabasePassword = value; }
        }
        public string DatabaseName
        {
            get { return m_DatabaseName; }
            set { m_DatabaseName = value; }
        }
        public string Prefix
        {
            get { return m_DatabasePrefix; }
            set { m_DatabasePrefix = value; }
        }
    }
}
