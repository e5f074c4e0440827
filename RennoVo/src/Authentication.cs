/*
 * Bundles the credentials for one staff login under a system id: the current password, an optional
 * new password and a flag that forces a password change. Each constructor fills a different subset
 * of these, and whatever it leaves out stays null or false. Every constructor stamps the object
 * with the local time it was created. Password and id values are kept in object fields and cast
 * back to string by the properties, so a field that was never set reads as null.
 */
using System;

namespace RennoVo
{
    public class Authentication
    {
        #region attributes

        /// <summary>
        /// The system id which contains the staff login
        /// </summary>
        private object m_SystemId;

        /// <summary>
        /// Int the new password currently entered (nullable)
        /// </summary>
        private object m_NewPassword;

        /// <summary>
        /// Int the old password
        /// </summary>
        private object m_CurrentPassword;

        /// <summary>
        /// Indicator if password change is nedded
        /// </summary>
        private bool m_PasswordChangeNeeded;

        /// <summary>
        /// Time code of the object to prevent replay attacks
        /// </summary>
        private DateTime m_TimeCode;
        #endregion

        #region constructor
        /// <summary>
        /// Carries only the id and the forced-change flag, so CurrentPassword and NewPassword both
        /// read as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, bool _passwordChangeNeeded)
        {
            m_SystemId = _systemId;
            m_PasswordChangeNeeded = _passwordChangeNeeded;
            // DateTime.Now is local clock time, not UTC, so comparing TimeCode values across
            // machines or time zones can give shifted results.
            m_TimeCode = DateTime.Now;
        }

        /// <summary>
        /// A plain login with the current password; NewPassword stays null and ForcedPasswordChange
        /// stays false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, string _currentPass)
        {
            m_SystemId = _systemId;
            m_CurrentPassword = _currentPass;
            m_TimeCode = DateTime.Now;
        }

        /// <summary>
        /// A password change request; ForcedPasswordChange stays false unless the setter changes it
        /// later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, string _newPass, string _oldPass)
        {
            m_SystemId = _systemId;
            m_NewPassword = _newPass;
            m_CurrentPassword = _oldPass;
            m_TimeCode = DateTime.Now;
        }

        /// <summary>
        /// The only constructor that sets both passwords and the forced-change flag together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, string _newPass, string _oldPass, bool _passwordChangeNeeded)
        {
            m_SystemId = _systemId;
            m_NewPassword = _newPass;
            m_CurrentPassword = _oldPass;
            m_PasswordChangeNeeded = _passwordChangeNeeded;
            m_TimeCode = DateTime.Now;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The cast back to string holds as long as only strings are assigned, which every
        /// constructor and setter here ensures.
        /// </summary>
        public string SystemId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string)m_SystemId; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_SystemId = value; } }
        public string NewPassword
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string)m_NewPassword; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_NewPassword = value; }
        }

        public string CurrentPassword
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (string)m_CurrentPassword; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_CurrentPassword = value; }
        }

        /// <summary>
        /// Get OR sets the timecode of the authentication
        /// </summary>
        public DateTime TimeCode
        {
            // Can be overwritten after construction, so TimeCode shows the creation time only
            // while no caller has set it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TimeCode; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_TimeCode = value; }
        }

        /// <summary>
        /// Get OR sets the indicator if a forced change is needed
        /// </summary>
        public bool ForcedPasswordChange
        {
            // Reads the same field as the constructors' _passwordChangeNeeded argument; only the
            // two constructors that take a bool ever set it to true.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_PasswordChangeNeeded; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { m_PasswordChangeNeeded = value; }
        }
        #endregion
    }
}
