namespace RennoVo
{
    /// <summary>
    /// The operator client's settings of the offline messages list: its columns' widths and
    /// order, its sort column and direction, and what a reply and a stored message take.
    /// </summary>
    public partial class ClientConfiguration
    {
        private int[] m_OfflineMessagesColumnWidths = new int[0];
        private string[] m_OfflineMessagesColumnOrder = new string[0];
        private int m_SortColumnOne;
        private int m_SortDirectionOne = 1;
        private int m_LastDescending = 1;
        private bool m_SaveVisitorIp = true;
        private bool m_EscapeMailto = true;
        private string m_MailSignature = string.Empty;

        public int[] OfflineMessagesColumnWidths { get { return m_OfflineMessagesColumnWidths; } set { m_OfflineMessagesColumnWidths = value ?? new int[0]; } }

        /// <summary>
        /// The names of the shown columns in the order the operator put them.
        /// </summary>
        public string[] OfflineMessagesColumnOrder { get { return m_OfflineMessagesColumnOrder; } set { m_OfflineMessagesColumnOrder = value ?? new string[0]; } }

        /// <summary>
        /// The messages list's sort column, and its direction (1 descending).
        /// </summary>
        public int SortColumnOne { get { return m_SortColumnOne; } set { m_SortColumnOne = value; } }

        public int SortDirectionOne { get { return m_SortDirectionOne; } set { m_SortDirectionOne = value; } }

        /// <summary>
        /// 1: the newest stored message comes first.
        /// </summary>
        public int LastDescending { get { return m_LastDescending; } set { m_LastDescending = value; } }

        /// <summary>
        /// The visitor's address is stored with the message.
        /// </summary>
        public bool SaveVisitorIp { get { return m_SaveVisitorIp; } set { m_SaveVisitorIp = value; } }

        /// <summary>
        /// Subject and text of a reply are escaped for the mailto address.
        /// </summary>
        public bool EscapeMailto { get { return m_EscapeMailto; } set { m_EscapeMailto = value; } }

        public string MailSignature { get { return m_MailSignature; } set { m_MailSignature = value ?? string.Empty; } }
    }
}
