/*
 * Holds one saved account record for the auto-login store: a server name used as its key, a user
 * name, a password, a save flag and the last access time. ServerLogonList fills and reads these
 * records when loading and saving its CSV file.
 */
using System;

namespace RennoVo
{
    /// <summary>
    /// Login data object which represents one entry in the auto-login database.
    /// </summary>
    public class ServerLogon
    {
        /// <summary>
        /// The three name and credential fields are typed object but only assigned through string
        /// setters, so the getters' casts hold. They are null until set.
        /// </summary>
        private object m_ServerName;
        private object m_Username;
        private object m_Password;
        /// <summary>
        /// This is DateTime.MinValue until LastAccess is set.
        /// </summary>
        private DateTime m_LastAccess;
        /// <summary>
        /// This is false until set, and ServerLogonList writes only records where it is true.
        /// </summary>
        private bool m_SaveLogin;

        /// <summary>
        /// Server Logon object constructor.
        /// </summary>
        public ServerLogon()
        {
        }

        /// <summary>
        /// Signals if the login is supposed to be saved.
        /// </summary>
        public bool SaveLogin
        {
            get
            {
                return this.m_SaveLogin;
            }
            set
            {
                this.m_SaveLogin = value;
            }
        }

        /// <summary>
        /// Name of the account.
        /// </summary>
        public string ServerName
        {
            get
            {
                return (string)this.m_ServerName;
            }
            set
            {
                this.m_ServerName = value;
            }
        }

        /// <summary>
        /// Username of the account.
        /// </summary>
        public string Username
        {
            get
            {
                return (string)this.m_Username;
            }
            set
            {
                this.m_Username = value;
            }
        }

        /// <summary>
        /// Password of the account.
        /// </summary>
        public string Password
        {
            get
            {
                return (string)this.m_Password;
            }
            set
            {
                this.m_Password = value;
            }
        }

        /// <summary>
        /// Time when the account has been accessed the last time / was added to the database.
        /// </summary>
        public DateTime LastAccess
        {
            get
            {
                return this.m_LastAccess;
            }
            set
            {
                this.m_LastAccess = value;
            }
        }
    }
}
