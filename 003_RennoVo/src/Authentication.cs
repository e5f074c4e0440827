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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, bool _passwordChangeNeeded)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, string _currentPass)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, string _newPass, string _oldPass)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Authentication(string _systemId, string _newPass, string _oldPass, bool _passwordChangeNeeded)
        {
        }
        #endregion

        #region Properties
        public string SystemId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {} }
        public string NewPassword
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        public string CurrentPassword
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Get OR sets the timecode of the authentication
        /// </summary>
        public DateTime TimeCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return default(DateTime); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Get OR sets the indicator if a forced change is needed
        /// </summary>
        public bool ForcedPasswordChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return true; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion
    }
}
