namespace RennoVo
{
    /// <summary>
    /// The premium option NBL of a server: its activation key (empty until bought) and the mark
    /// of its trial.
    /// </summary>
    public class PremiumOptionNBL : IPremiumOption
    {
        public PremiumOptionNBL(string _trialHash, Server _server)
        {
            ActivationKey = string.Empty;
            TrialHash = _trialHash;
        }

        public string ActivationKey { get; private set; }

        public string TrialHash { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.NBL; }
        }
    }
}
