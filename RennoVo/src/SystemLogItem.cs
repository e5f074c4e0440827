using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A system log entry that renders as a list view row with its text, local time and a severity
    /// icon.
    /// </summary>
    public class SystemLogItem
    {
        #region Member

        private object m_Text;
        private object m_Timestamp;
        private LogType m_Type;
        private bool m_StoreInDatabase;
        private int m_StateImageIndex;
        private int m_MultiOccour;

        #endregion

        #region Constructor

        public SystemLogItem(string _text, LogType _type, bool _storeInDatabase)
        {
            Text = _text;
            Type = _type;
            m_StoreInDatabase = _storeInDatabase;
            Timestamp = new Timestamp();
            // The icon index is the numeric value of the log type, so the image list order must
            // match the LogType values.
            StateImageIndex = (int)_type;
        }

        #endregion

        #region Properties
        public int StateImageIndex
        {
            get { return m_StateImageIndex; }
            set { m_StateImageIndex = value; }
        }

        public bool StoreInDatabase
        {
            get { return m_StoreInDatabase; }
            set { m_StoreInDatabase = value; }
        }

        public string Text
        {
            get { return (string)m_Text; }
            set { m_Text = value; }
        }

        public Timestamp Timestamp
        {
            get { return (Timestamp)m_Timestamp; }
            set { m_Timestamp = value; }
        }

        public LogType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the list view item.
        /// </summary>
        public ListViewItem GetListViewItem()
        {
            // The row's Tag holds this entry, so selection handlers can get the entry back from
            // the row.
            ListViewItem i = new ListViewItem();
            i.Tag = this;
            i.Text = Text;
            i.SubItems.Add(Timestamp.ToString());
            i.ImageIndex = StateImageIndex;
            
            return i;
        }

        /// <summary>
        /// Gets the multi occouranc text.
        /// </summary>
        public string GetMultiOccouranceText()
        {
            // Returns an empty string unless the count is above one; for example, 3 gives " (3x)".
            if (m_MultiOccour > 1)
                return " (" + m_MultiOccour + "x)";
            return "";
        }
        #endregion
    }
}
