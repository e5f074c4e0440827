namespace RennoVo
{
    /// <summary>
    /// The premium option CSP of a server: its activation key (empty until bought) and the mark
    /// of its trial.
    /// </summary>
    public class PremiumOptionCSP : IPremiumOption
    {
        public PremiumOptionCSP(string _trialHash, Server _server)
        {
            ActivationKey = string.Empty;
            TrialHash = _trialHash;
        }

        /// <summary>
        /// The option as the licence server activated it on the server.
        /// </summary>
        public PremiumOptionCSP(string _serverId, PremiumOptionType _type)
        {
            ActivationKey = PremiumOption.GetPremiumHash(_serverId, 1, _type, string.Empty);
            TrialHash = string.Empty;
        }

        public string ActivationKey { get; private set; }

        public string TrialHash { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.CSP; }
        }
    }
}
