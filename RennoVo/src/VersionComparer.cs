/*
 * Compares two versions once, at construction, under a chosen rule and keeps the outcome in
 * Result. Each value may be a Version or anything whose ToString parses as one. An unusable first
 * value gives VersionInvalid before the second is checked, and an unusable second gives
 * ComparerInvalid.
 */
using System;

namespace RennoVo
{
    public class VersionComparer
    {
        private object m_Version;
        private object m_Comparer;
        private VersionCompareRule m_CompareRule;
        private VersionCompareResult m_Result;

        public VersionComparer(object _Version, object _Comparer, VersionCompareRule _rule)
        {
            m_Version = _Version;
            m_Comparer = _Comparer;
            m_CompareRule = _rule;
            m_Result = VersionCompareResult.Unset;
            Compare();
        }

        public VersionCompareResult Result { get { return m_Result; } set { } }

        /// <summary>
        /// Returns null for null input and for text that Version.TryParse rejects, and Compare maps
        /// that null to an invalid result.
        /// </summary>
        private static Version ToVersion(object _value)
        {
            Version version = _value as Version;
            if (version == null && _value != null)
                Version.TryParse(_value.ToString(), out version);
            return version;
        }

        /// <summary>
        /// Protocol compares major, minor and build and ignores the revision; Full compares all four.
        /// </summary>
        private void Compare()
        {
            Version version = ToVersion(m_Version);
            Version comparer = ToVersion(m_Comparer);
            if (version == null)
                m_Result = VersionCompareResult.VersionInvalid;
            else if (comparer == null)
                m_Result = VersionCompareResult.ComparerInvalid;
            else
            {
                if (m_CompareRule == VersionCompareRule.Protocol)
                {
                    version = new Version(version.Major, version.Minor, Math.Max(version.Build, 0));
                    comparer = new Version(comparer.Major, comparer.Minor, Math.Max(comparer.Build, 0));
                }
                int difference = version.CompareTo(comparer);
                m_Result = difference == 0 ? VersionCompareResult.Indifferent : (difference > 0 ? VersionCompareResult.VersionGreater : VersionCompareResult.ComparerGreater);
            }
        }
    }
}
