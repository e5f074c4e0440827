namespace RennoVo
{
    /// <summary>
    /// What the server configuration asks of a server's licences and premium options: an option
    /// with no bought key is a trial, and its trial days are the licence server's to give (none here).
    /// </summary>
    public static class PremiumOptionFunctions
    {
        public static bool IsTrial(this IPremiumOption _option)
        {
            return string.IsNullOrEmpty(_option.ActivationKey);
        }

        public static bool IsActive(this IPremiumOption _option)
        {
            return !string.IsNullOrEmpty(_option.ActivationKey);
        }

        public static int GetTrialRemainingDays(this IPremiumOption _option)
        {
            return 0;
        }

        public static string GetPremiumHash(this IPremiumOption _option, string _serverId)
        {
            return PremiumOption.GetPremiumHash(_serverId, 1, _option.Type, _option.ActivationKey);
        }

        /// <summary>
        /// The value the option writes into the server's configuration: its key.
        /// </summary>
        public static string GetPHPValue(this IPremiumOption _option)
        {
            return _option.ActivationKey;
        }
    }
}
