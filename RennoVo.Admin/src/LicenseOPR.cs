namespace RennoVo
{
    /// <summary>
    /// The operator licence a new server starts with: none bought, so its key is empty; the
    /// server's licence checks count it as no licence.
    /// </summary>
    public class LicenseOPR : IPremiumOption
    {
        public LicenseOPR(Server _server)
        {
            ActivationKey = string.Empty;
        }

        /// <summary>
        /// A licence the licence server gave for the key and domains, with its trial days.
        /// </summary>
        public LicenseOPR(string _key, string _domains, Server _server, int _trialDaysRemaining)
        {
            ActivationKey = _key;
            TrialDaysRemaining = _trialDaysRemaining;
        }

        public string ActivationKey { get; private set; }

        /// <summary>
        /// A trial licence: one with no key bought.
        /// </summary>
        public bool Trial
        {
            get { return string.IsNullOrEmpty(ActivationKey); }
        }

        public int TrialDaysRemaining { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.OPR; }
        }
    }
}
