namespace RennoVo
{
    public class VersionComparer
    {
        private object m_Version;
        private object m_Comparer;
        private VersionCompareRule m_CompareRule;
        private VersionCompareResult m_Result;

        /// <summary>
        /// The rule chosen here decides how the two objects are compared; Result holds the outcome.
        /// </summary>
        public VersionComparer(object _Version, object _Comparer, VersionCompareRule _rule)
        {

        }

        /// <summary>
        /// The setter ignores its value, so Result only reflects m_Result.
        /// </summary>
        public VersionCompareResult Result { get { return m_Result; } set { } }

        private void Compare()
        {

        }
    }
}
