using System;
using System.Globalization;

namespace RennoVo
{
    public partial class PremiumOption
    {
        /// <summary>
        /// The mark of an option's trial on a server: the MD5 of the server's id, the option and
        /// the server's time when the trial started. It activates nothing; the server's licence
        /// checks decide.
        /// </summary>
        public static string GetTrialHash(string _serverId, PremiumOptionType _type, Timestamp _start)
        {
            return MD5Functions.MD5Encode(_serverId + "_" + _type + "_" + (_start == null ? 0 : _start.UnixTimestamp).ToString(CultureInfo.InvariantCulture));
        }
    }
}
