using System;
using System.Globalization;
using System.Resources;

namespace RennoVo
{
	public class Timestamp
	{
        #region Members

        private DateTime m_BaseTime;

        /// <summary>1970-01-01 UTC, from which Unix times count.</summary>
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        #endregion

        #region Constructors

        public Timestamp()
        {
            BaseTime = GetBaseTime();
        }

        public Timestamp(int _timestamp)
        {
            // The argument is a Unix time: seconds since 1970-01-01 UTC.
            BaseTime = UnixEpoch.AddSeconds(_timestamp);
        }

        /// <summary>
        /// With Add, 1000 and 60 give 1060 seconds after 1970-01-01 UTC; for any other
        /// operation value, BaseTime stays at DateTime.MinValue.
        /// </summary>
        public Timestamp(int _timestamp, int _difference, TimeDifferenceOperation _operation)
        {
            switch (_operation)
            {
                case TimeDifferenceOperation.Add:
                    BaseTime = UnixEpoch.AddSeconds(_timestamp + _difference);
                    break;
                case TimeDifferenceOperation.Subtract:
                    BaseTime = UnixEpoch.AddSeconds(_timestamp - _difference);
                    break;
            }
        }

        public Timestamp(DateTime _time)
        {
            BaseTime = _time;
        }

        #endregion

        #region Properties

        public DateTime BaseTime
        {
            get { return m_BaseTime; }
            set { m_BaseTime = value; }
        }

        public int UnixTimestamp
        {
            get { return GetUnixTimestamp(BaseTime); }
        }

        private static DateTime GetBaseTime()
        {
            return DateTime.Now.ToUniversalTime();
        }

        public override string ToString()
        {
            // Stored as UTC and only converted to local time for display.
            return BaseTime.ToLocalTime().ToString(GlobalResources.Language.GetString("FormatDateTimeAdvanced"));
        }

        #endregion

        #region Methods

        private static int GetUnixTimestamp(DateTime _date)
        {
            try
            {
                // The epoch DateTime has Unspecified kind and is not converted, so the subtraction
                // is plain wall-clock arithmetic against a UTC value.
                TimeSpan diff = _date.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0));
                // The cast truncates fractions of a second and only fits dates up to 2038 in an
                // int.
                return (int)diff.TotalSeconds;
            }
            catch { }
            return 0;
        }

        public static Timestamp Parse(string _value)
        {
            // Parsing always uses en-US rules, whatever the machine culture; any parse failure
            // yields null rather than an exception.
            try { IFormatProvider format = new CultureInfo("en-US"); return new Timestamp(DateTime.Parse(_value, format).ToUniversalTime()); }
            catch { return null; }
        }

        /// <summary>
		/// Gets the unix timestamp now in seconds.
		/// </summary>
		/// <returns>Current unix timestamp</returns>
		public static int Now()
		{
            try
            {
                TimeSpan diff = GetBaseTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0));
                return (int)diff.TotalSeconds;
            }
            catch { return 0; }
		}

        /// <summary>
        /// Seconds to time.
        /// </summary>
        /// <param name="_resMan">The _res man.</param>
        /// <param name="_seconds">The _seconds.</param>
        public static string SecondsToTime(ResourceManager _resMan, int _seconds, bool _showSeconds)
        {
            try
            {
                // For example, 3725 seconds splits into 1 h, 2 m, 5 s.
                int h = (int)(_seconds / 3600);
                int m = (int)((_seconds - h * 3600) / 60);
                int s = _seconds - m * 60 - h * 60 * 60;

                string time = "";
                // Zero hours or minutes are left out, so 45 seconds without seconds shown gives an
                // empty string.
                if (h > 0)
                    time += h + _resMan.GetString("INTER_HOUR") + " ";
                if (m > 0)
                    time += m + " " + _resMan.GetString("INTER_MINUTES");

                if (_showSeconds)
                    time += " " + s + " " + _resMan.GetString("INTER_SECONDS");

                return time;
            }
            catch { return ""; }
        }
        #endregion
    }
}
