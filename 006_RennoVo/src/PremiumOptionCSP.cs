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

        public string ActivationKey { get; private set; }

        public string TrialHash { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.CSP; }
        }
    }
}
