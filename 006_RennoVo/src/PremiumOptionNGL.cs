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

        public string ActivationKey { get; private set; }

        public string TrialHash { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.NGL; }
        }
    }
}
