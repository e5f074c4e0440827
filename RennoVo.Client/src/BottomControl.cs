using System;
using System.Drawing;
using System.Windows.Forms;
using RennoVo.Forms;

namespace RennoVo
{
    /// <summary>
    /// The bottom panel: a strip of buttons, one per list (visitors, chats, archive, tickets,
    /// offline messages, ratings, system log, statistics, vouchers), and the list of the pressed
    /// button below it.
    /// </summary>
    public class BottomControl : UserControl
    {
        private ToolStrip m_Strip;
        private Panel m_Content;
        private ToolStripButton m_VisitorsButton;
        private ToolStripButton m_ChatsButton;
        private ToolStripButton m_ArchiveButton;
        private ToolStripButton m_TicketsButton;
        private ToolStripButton m_MessageButton;
        private ToolStripButton m_FeedbackButton;
        private ToolStripButton m_LogButton;
        private ToolStripButton m_StatisticsButton;
        private ToolStripButton m_VouchersButton;

        private VisitorView m_VisitorView;
        private ChatList m_Chats;
        private Archive m_Archive;
        private Tickets m_Tickets;
        private Feedbacks m_Ratings;
        private OfflineMessages m_Messages;
        private SystemLog m_SystemLog;
        private Statistics m_Statistics;
        private Vouchers m_Vouchers;

        public BottomControl()
        {
            this.m_Strip = new ToolStrip();
            this.m_Strip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_Strip.RenderMode = ToolStripRenderMode.System;
            this.m_Strip.Dock = DockStyle.Top;
            this.m_Content = new Panel();
            this.m_Content.Dock = DockStyle.Fill;

            this.m_VisitorView = new VisitorView();
            this.m_Chats = new ChatList();
            this.m_Archive = new Archive();
            this.m_Tickets = new Tickets();
            this.m_Ratings = new Feedbacks();
            this.m_Messages = new OfflineMessages();
            this.m_SystemLog = new SystemLog();
            this.m_Statistics = new Statistics();
            this.m_Vouchers = new Vouchers();

            this.m_VisitorsButton = this.AddTab("VISITORS", this.m_VisitorView);
            this.m_ChatsButton = this.AddTab("CHATS", this.m_Chats);
            this.m_ArchiveButton = this.AddTab("ARCHIVE", this.m_Archive);
            this.m_TicketsButton = this.AddTab("TICKETS", this.m_Tickets);
            this.m_MessageButton = this.AddTab("OfflineMessages", this.m_Messages);
            this.m_FeedbackButton = this.AddTab("Feedbacks", this.m_Ratings);
            this.m_LogButton = this.AddTab("SYSTEM_LOG", this.m_SystemLog);
            this.m_StatisticsButton = this.AddTab("STATISTICS", this.m_Statistics);
            this.m_VouchersButton = this.AddTab("VOUCHERS", this.m_Vouchers);

            this.Controls.Add(this.m_Content);
            this.Controls.Add(this.m_Strip);
            this.SelectTab(this.m_VisitorsButton);
        }

        #region Lists
        public VisitorView VisitorView
        {
            get { return this.m_VisitorView; }
        }

        public ChatList Chats
        {
            get { return this.m_Chats; }
        }

        public Archive Archive
        {
            get { return this.m_Archive; }
        }

        public Tickets Tickets
        {
            get { return this.m_Tickets; }
        }

        public Feedbacks Ratings
        {
            get { return this.m_Ratings; }
        }

        public OfflineMessages Messages
        {
            get { return this.m_Messages; }
        }

        public SystemLog SystemLog
        {
            get { return this.m_SystemLog; }
        }

        public Statistics Statistics
        {
            get { return this.m_Statistics; }
        }

        public Vouchers Vouchers
        {
            get { return this.m_Vouchers; }
        }
        #endregion

        #region Buttons
        public ToolStripButton TicketsButton
        {
            get { return this.m_TicketsButton; }
        }

        public ToolStripButton MessageButton
        {
            get { return this.m_MessageButton; }
        }

        public ToolStripButton FeedbackButton
        {
            get { return this.m_FeedbackButton; }
        }

        public ToolStripButton LogButton
        {
            get { return this.m_LogButton; }
        }
        #endregion

        /// <summary>
        /// Whether the visitor list is the shown list.
        /// </summary>
        public bool VisitorsVisible
        {
            get { return this.m_VisitorsButton.Checked; }
            set
            {
                if (value)
                    this.SelectTab(this.m_VisitorsButton);
                else if (this.m_VisitorsButton.Checked)
                    this.SelectTab(this.m_ChatsButton);
            }
        }

        public void tsbTickets_Click(object sender, EventArgs e)
        {
            this.SelectTab(this.m_TicketsButton);
        }

        public void ShowStatistics()
        {
            this.SelectTab(this.m_StatisticsButton);
        }

        public void ShowArchive()
        {
            this.SelectTab(this.m_ArchiveButton);
        }

        public void ShowSystemLog()
        {
            this.SelectTab(this.m_LogButton);
        }

        private ToolStripButton AddTab(string _textKey, Control _list)
        {
            ToolStripButton button = new ToolStripButton(GlobalResources.Language.GetString(_textKey) ?? _textKey);
            button.Name = _textKey;
            button.Tag = _list;
            button.Click += new EventHandler(this.OnTabClick);
            this.m_Strip.Items.Add(button);
            _list.Dock = DockStyle.Fill;
            _list.Visible = false;
            this.m_Content.Controls.Add(_list);
            return button;
        }

        private void OnTabClick(object sender, EventArgs e)
        {
            this.SelectTab((ToolStripButton)sender);
        }

        private void SelectTab(ToolStripButton _button)
        {
            foreach (ToolStripItem item in this.m_Strip.Items)
            {
                ToolStripButton button = item as ToolStripButton;
                if (button == null)
                    continue;
                bool selected = button == _button;
                button.Checked = selected;
                ((Control)button.Tag).Visible = selected;
            }
            // A list that has announced something goes back to normal when it is looked at.
            if (_button == this.m_LogButton && _button.Font.Bold)
                _button.Font = new Font(_button.Font, FontStyle.Regular);
        }
    }
}
