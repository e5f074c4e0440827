namespace RennoVo
{
    public partial class PremiumOption
    {
        /// <summary>
        /// The days a premium option's trial lasts.
        /// </summary>
        public const int TrialPeriod = 30;

        /// <summary>
        /// Whether a serial is a master key of the option. No key is one here: serials are
        /// decided by the licence server.
        /// </summary>
        public static bool IsMasterKey(string _serial, PremiumOptionType _type)
        {
            return false;
        }

        /// <summary>
        /// The mark of an option activated on a server for an amount (of operators, -1 for any)
        /// and a serial: the MD5 of them.
        /// </summary>
        public static string GetPremiumHash(string _serverId, int _amount, PremiumOptionType _type, string _serial)
        {
            return MD5Functions.MD5Encode(_serverId + "_" + _amount + "_" + _type + "_" + _serial);
        }
    }
}
