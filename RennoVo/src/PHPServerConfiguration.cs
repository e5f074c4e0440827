using System;
using System.Collections.Generic;

namespace RennoVo
{
    /// <summary>
    /// A server's configuration: the site configurations it serves, by site id, and its licence
    /// state (trial days left, operator licences, deactivation) as the server reports it.
    /// </summary>
    public partial class PHPServerConfiguration : Dictionary<string, PhpConfig>
    {
        private int m_TrialDaysRemaining;
        private int m_LicenseCount;
        private bool m_Deactivated;

        /// <summary>
        /// True when the server's licence has been deactivated; a logged on operator is then
        /// logged off.
        /// </summary>
        public bool Deactivated
        {
            get { return m_Deactivated; }
            set { m_Deactivated = value; }
        }

        /// <summary>
        /// Days left of the trial period; 0 once it has run out.
        /// </summary>
        public int GetTrialDaysRemaining()
        {
            return Math.Max(0, m_TrialDaysRemaining);
        }

        /// <summary>
        /// Takes the days left of the trial period as the server reports them.
        /// </summary>
        public void SetTrialDaysRemaining(int _days)
        {
            m_TrialDaysRemaining = _days;
        }

        /// <summary>
        /// The number of operator licences the server holds.
        /// </summary>
        public int GetLicenseCount()
        {
            return m_LicenseCount;
        }

        /// <summary>
        /// Whether one more operator may be online, given the number already online: always
        /// during the trial, up to the licence count with licences, one operator without; never
        /// when deactivated.
        /// </summary>
        public bool IsLoginPossible(double _internalOnlineAmount)
        {
            if (m_Deactivated)
                return false;
            if (GetTrialDaysRemaining() > 0)
                return true;
            int allowed = m_LicenseCount > 0 ? m_LicenseCount : 1;
            return _internalOnlineAmount <= allowed;
        }
    }
}
