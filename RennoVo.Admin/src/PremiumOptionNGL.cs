namespace RennoVo
{
    /// <summary>
    /// The premium option NGL of a server: its activation key (empty until bought) and the mark
    /// of its trial.
    /// </summary>
    public class PremiumOptionNGL : IPremiumOption
    {
        public PremiumOptionNGL(string _activationKey, string _trialHash, Server _server)
        {
            ActivationKey = _activationKey;
            TrialHash = _trialHash;
        }

        /// <summary>
        /// The option as the licence server activated it: the value it keeps in the server's
        /// configuration and its activation hash.
        /// </summary>
        public PremiumOptionNGL(string _phpValue, string _activationHash)
        {
            ActivationKey = _activationHash;
            TrialHash = string.Empty;
        }

        public string ActivationKey { get; private set; }

        public string TrialHash { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.NGL; }
        }
    }
}
