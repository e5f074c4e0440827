using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Edits a site's spam filter: whether it is on, the words it filters and what it applies to.
    /// </summary>
    public class SpamFilter : AdminDialog
    {
        private readonly CheckBox m_Active;
        private readonly TextBox m_Filter;
        private readonly CheckBox m_Chats;
        private readonly CheckBox m_Tickets;

        public SpamFilter(bool _active, string _filter, bool _chats, bool _tickets)
        {
            m_Active = AddField("Active", new CheckBox { Checked = _active });
            m_Filter = AddField("Filter", new TextBox { Text = _filter, Multiline = true, Height = 80 });
            m_Chats = AddField("Chats", new CheckBox { Checked = _chats });
            m_Tickets = AddField("Tickets", new CheckBox { Checked = _tickets });
        }

        public bool FilterActive { get { return m_Active.Checked; } }
        public string Filter { get { return m_Filter.Text; } }
        public bool AppliesToChats { get { return m_Chats.Checked; } }
        public bool AppliesToTickets { get { return m_Tickets.Checked; } }
    }
}
