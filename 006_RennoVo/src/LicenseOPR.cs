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

        public string ActivationKey { get; private set; }

        public PremiumOptionType Type
        {
            get { return PremiumOptionType.OPR; }
        }
    }
}
