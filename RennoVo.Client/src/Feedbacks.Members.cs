namespace RennoVo
{
    public partial class Feedbacks
    {
        private bool m_Connected;

        /// <summary>
        /// Gets the ratings list ready for the logged on server: its criteria columns, and a
        /// first load asked from the server.
        /// </summary>
        public void ApplyDataControl()
        {
            m_Connected = true;
            AddCustomColumns();
            Build(true);
        }

        /// <summary>
        /// True while the list belongs to a logged on server.
        /// </summary>
        public bool IsConnected()
        {
            return m_Connected;
        }

        /// <summary>
        /// Lets go of the server's ratings; with _hide the list is emptied.
        /// </summary>
        public void CloseDatabase(bool _hide)
        {
            m_Connected = false;
            if (_hide)
                ResetControl();
        }
    }
}
