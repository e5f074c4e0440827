using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace RennoVo
{
    public partial class Tickets : DatabaseControl
    {
        #region Designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton bEdit;
        private System.Windows.Forms.ToolStripButton bNodeView;
        private System.Windows.Forms.ToolStripMenuItem miConfigChannels;
        #endregion

        private Dictionary<string, Ticket> m_Tickets = new Dictionary<string, Ticket>();
        private TicketEmails m_Emails = new TicketEmails();
        private string m_DemandedTicketId = string.Empty;
        private bool m_ShowReceived = true;
        private bool m_ShowSent = true;

        public Tickets()
        {
            InitializeComponent();
            this.m_MainTable = "tickets";
            DatabaseControl.DoubleBuffered(this.dgTable, true);
            this.dgTable.AutoGenerateColumns = false;
            this.dgTable.ContextMenuStrip = this.contextMenuStrip;
            // The search box keeps a width to type in under Mono and is disposed with its strip
            // only, as the archive's (Archive.Members.cs).
            this.m_TextBoxSearch.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            GC.SuppressFinalize(this.m_TextBoxSearch);
        }

        /// <summary>
        /// The e-mails of the tickets, kept in their own database per server profile.
        /// </summary>
        public TicketEmails Emails
        {
            get { return this.m_Emails; }
        }

        #region Tickets
        private Ticket GetTicketFromId(string _id)
        {
            Ticket ticket;
            return _id != null && this.m_Tickets.TryGetValue(_id, out ticket) ? ticket : null;
        }

        /// <summary>
        /// Starts a new ticket for the visitor of a rating (or of the given e-mail and name) and
        /// shows it in the list.
        /// </summary>
        public void InitCreateTicket(string _email, string _name, Feedback _feedback)
        {
            Ticket ticket = new Ticket(Guid.NewGuid().ToString("N"));
            TicketMessage message = new TicketMessage();
            message.Type = TicketMessageType.Visitor;
            message.Created = new Timestamp();
            if (_feedback != null)
            {
                ticket.Email = _feedback.m_User.Email;
                ticket.ColName = _feedback.m_User.Fullname;
                ticket.PhoneNumber = _feedback.m_User.Phone;
                ticket.Group = _feedback.m_GroupId;
                message.SenderId = _feedback.m_User.SystemId;
            }
            else
            {
                ticket.Email = _email;
                ticket.ColName = _name;
            }
            ticket.Subject = GlobalResources.Language.GetString("Feedbacks");
            ticket.LastChanged = new Timestamp();
            ticket.Messages.Add(message);
            this.m_Tickets[ticket.Id] = ticket;
            if (GlobalClass.MainWindow != null)
                GlobalClass.MainWindow.BottomControl.tsbTickets_Click(this, EventArgs.Empty);
            this.Build(1);
            this.SelectTicket(ticket.Id);
        }

        /// <summary>
        /// Shows the ticket of the given id; one the list does not hold is asked from the server
        /// with the next poll.
        /// </summary>
        public void DemandTicket(string _id)
        {
            if (string.IsNullOrEmpty(_id))
                return;
            if (GlobalClass.MainWindow != null)
                GlobalClass.MainWindow.BottomControl.tsbTickets_Click(this, EventArgs.Empty);
            if (this.m_Tickets.ContainsKey(_id))
                this.SelectTicket(_id);
            else
            {
                this.m_DemandedTicketId = _id;
                DataBox.SetActivity(true);
            }
        }

        /// <summary>
        /// Shows the tickets, filtered by the search text and by received and sent.
        /// </summary>
        public override void Build(int _page)
        {
            string search = this.m_TextBoxSearch.Text.Trim().ToLowerInvariant();
            this.dgTable.Rows.Clear();
            foreach (Ticket ticket in this.m_Tickets.Values)
            {
                TicketMessage first = ticket.GetBaseMessage();
                bool received = first == null || first.Type == TicketMessageType.Visitor;
                if ((received && !this.m_ShowReceived) || (!received && !this.m_ShowSent))
                    continue;
                if (search.Length > 0 && !Contains(ticket.Subject, search) && !Contains(ticket.ColName, search) && !Contains(ticket.Email, search) && !Contains(ticket.Id, search))
                    continue;
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.dgTable);
                foreach (DataGridViewColumn column in this.dgTable.Columns)
                {
                    if (string.IsNullOrEmpty(column.DataPropertyName))
                        continue;
                    PropertyInfo property = typeof(Ticket).GetProperty(column.DataPropertyName);
                    if (property != null)
                        row.Cells[column.Index].Value = property.GetValue(ticket, null);
                }
                row.Tag = ticket;
                this.dgTable.Rows.Add(row);
            }
            this.m_AmountAll = this.dgTable.Rows.Count;
            base.Build(_page);
        }

        private static bool Contains(string _text, string _search)
        {
            return !string.IsNullOrEmpty(_text) && _text.ToLowerInvariant().Contains(_search);
        }

        private void SelectTicket(string _id)
        {
            foreach (DataGridViewRow row in this.dgTable.Rows)
            {
                if (((Ticket)row.Tag).Id != _id)
                    continue;
                this.dgTable.ClearSelection();
                row.Selected = true;
                if (!row.Displayed)
                    this.dgTable.FirstDisplayedScrollingRowIndex = row.Index;
                return;
            }
        }

        private List<Ticket> GetSelectedTickets()
        {
            List<Ticket> tickets = new List<Ticket>();
            foreach (DataGridViewRow row in this.dgTable.SelectedRows)
                tickets.Add((Ticket)row.Tag);
            return tickets;
        }

        /// <summary>
        /// The messages of a ticket as text, oldest first.
        /// </summary>
        private static string GetText(Ticket _ticket)
        {
            StringBuilder text = new StringBuilder();
            foreach (TicketMessage message in _ticket.Messages)
            {
                if (message.Created != null)
                    text.AppendLine(message.Created.ToString());
                text.AppendLine(message.Text ?? string.Empty);
                text.AppendLine();
            }
            return text.ToString();
        }

        private void ShowPreview()
        {
            List<Ticket> tickets = this.GetSelectedTickets();
            this.HTMLDisplay.Text = tickets.Count == 1 ? GetText(tickets[0]) : string.Empty;
        }

        private void OpenInWindow(Ticket _ticket)
        {
            Form window = new Form();
            window.Text = _ticket.Subject ?? _ticket.Id;
            window.Size = new Size(500, 400);
            window.StartPosition = FormStartPosition.CenterScreen;
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            text.Text = GetText(_ticket);
            window.Controls.Add(text);
            window.Show();
        }
        #endregion

        #region Handlers
        private void Tickets_Load(object sender, EventArgs e)
        {
            this.bFilterReceived.Checked = this.m_ShowReceived;
            this.bFilterSent.Checked = this.m_ShowSent;
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            this.Build(this.m_PageCurrent);
        }

        private void m_AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (this.Visible)
                this.Build(this.m_PageCurrent);
        }

        private void bFilterReceived_Click(object sender, EventArgs e)
        {
            this.m_ShowReceived = !this.m_ShowReceived;
            this.bFilterReceived.Checked = this.m_ShowReceived;
            this.Build(1);
        }

        private void bFilterSent_Click(object sender, EventArgs e)
        {
            this.m_ShowSent = !this.m_ShowSent;
            this.bFilterSent.Checked = this.m_ShowSent;
            this.Build(1);
        }

        private void m_TextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this.m_DelayTimer.Stop();
            this.m_DelayTimer.Start();
        }

        private void FilterAll(object sender, EventArgs e)
        {
            this.m_DelayTimer.Stop();
            this.Build(1);
        }

        private void m_TextBoxSearch_Enter(object sender, EventArgs e)
        {
            this.m_TextBoxSearch.SelectAll();
        }

        private void m_TextBoxSearch_Leave(object sender, EventArgs e)
        {
            this.m_TextBoxSearch.Text = this.m_TextBoxSearch.Text.Trim();
        }

        private void UnlockTimerTick(object sender, EventArgs e)
        {
            // The list is usable again once the server had time to answer a change.
            this.m_ResponseTimer.Stop();
            this.dgTable.Enabled = true;
        }

        private void bNew_Click(object sender, EventArgs e)
        {
            this.InitCreateTicket(string.Empty, string.Empty, null);
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            this.miOpen_Click(sender, e);
        }

        private void bNewTab_Click(object sender, EventArgs e)
        {
            this.miOpenInNewTab_Click(sender, e);
        }

        private void bNodeView_Click(object sender, EventArgs e)
        {
            // Switches the preview between below and beside the list.
            this.m_SplitContainerContent.Orientation = this.m_SplitContainerContent.Orientation == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal;
            this.m_SplitContainerContent.Panel2Collapsed = false;
        }

        private void bActions_Click(object sender, EventArgs e)
        {
            this.m_SplitContainerContent.Panel2Collapsed = !this.bActions.Checked;
        }

        private void bActions_CheckStateChanged(object sender, EventArgs e)
        {
            this.m_SplitContainerContent.Panel2Collapsed = !this.bActions.Checked;
            if (this.bActions.Checked)
                this.ShowPreview();
        }

        private void bAction2_Click(object sender, EventArgs e)
        {
            this.miStatus_Click(sender, e);
        }

        private void bConfig_Click(object sender, EventArgs e)
        {
            this.bConfig.ShowDropDown();
        }

        private void chConfigItem_Click(object sender, EventArgs e)
        {
            this.miConfigChannels_Click(sender, e);
        }

        private void miConfigChannels_Click(object sender, EventArgs e)
        {
            // The channels (mailboxes) a ticket can come from are set in the preferences.
            using (ConfigForm form = new ConfigForm())
                form.ShowDialog(this);
        }

        private void chPopup_Click(object sender, EventArgs e)
        {
            GlobalClass.Config.MessageCenterNewMessage = this.chANPOPUPToolStripMenuItem.Checked;
        }

        private void chSound_Click(object sender, EventArgs e)
        {
            GlobalClass.Config.PlaySoundOnNewPost = this.chSOUNDToolStripMenuItem.Checked;
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            int selected = this.dgTable.SelectedRows.Count;
            this.miOpen.Enabled = this.miOpenInNewTab.Enabled = this.miCopy.Enabled = selected == 1;
            this.miStatus.Enabled = this.miDelete.Enabled = this.miRemove.Enabled = selected > 0;
            this.miMarker.Enabled = selected == 1;
        }

        private void miStatus_Click(object sender, EventArgs e)
        {
            // Closes open tickets and opens closed ones.
            foreach (Ticket ticket in this.GetSelectedTickets())
            {
                ticket.Closed = !ticket.Closed;
                ticket.LastChanged = new Timestamp();
            }
            this.dgTable.Enabled = false;
            this.m_ResponseTimer.Start();
            DataBox.SetActivity(true);
            this.Build(this.m_PageCurrent);
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            List<Ticket> tickets = this.GetSelectedTickets();
            if (tickets.Count != 1)
                return;
            tickets[0].Read = true;
            this.m_SplitContainerContent.Panel2Collapsed = false;
            this.bActions.Checked = true;
            this.ShowPreview();
            this.dgTable.InvalidateRow(this.dgTable.SelectedRows[0].Index);
        }

        private void miOpenInNewTab_Click(object sender, EventArgs e)
        {
            foreach (Ticket ticket in this.GetSelectedTickets())
            {
                ticket.Read = true;
                this.OpenInWindow(ticket);
            }
        }

        private void miDelete_Click(object sender, EventArgs e)
        {
            foreach (Ticket ticket in this.GetSelectedTickets())
                this.m_Tickets.Remove(ticket.Id);
            DataBox.SetActivity(true);
            this.Build(this.m_PageCurrent);
        }

        private void miRemove_Click(object sender, EventArgs e)
        {
            // Takes the rows out of the list only; the tickets stay on the server.
            foreach (DataGridViewRow row in this.dgTable.SelectedRows)
                this.dgTable.Rows.Remove(row);
        }

        private void miCopy_Click(object sender, EventArgs e)
        {
            List<Ticket> tickets = this.GetSelectedTickets();
            if (tickets.Count == 1)
                Clipboard.SetText(GetText(tickets[0]));
        }

        private void miSelectAll_Click(object sender, EventArgs e)
        {
            this.dgTable.SelectAll();
        }

        private void miAddGroup_Click(object sender, EventArgs e)
        {
            // Assigns the selected tickets to the operator's first group.
            if (GlobalClass.CurrentUser == null || GlobalClass.CurrentUser.Groups == null || GlobalClass.CurrentUser.Groups.Count == 0)
                return;
            foreach (Ticket ticket in this.GetSelectedTickets())
                ticket.Group = GlobalClass.CurrentUser.Groups[0];
            DataBox.SetActivity(true);
            this.Build(this.m_PageCurrent);
        }

        private void miDock_Click(object sender, EventArgs e)
        {
            this.m_SplitContainerContent.Panel2Collapsed = !this.m_SplitContainerContent.Panel2Collapsed;
        }

        private void dgTable_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.m_SplitContainerContent.Panel2Collapsed)
                this.ShowPreview();
        }

        private void dgTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Unread tickets are bold.
            if (e.RowIndex < 0 || !(this.dgTable.Rows[e.RowIndex].Tag is Ticket))
                return;
            if (!((Ticket)this.dgTable.Rows[e.RowIndex].Tag).Read)
                e.CellStyle.Font = new Font(this.dgTable.Font, FontStyle.Bold);
        }

        private void dgTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !this.dgTable.Rows[e.RowIndex].Selected)
            {
                this.dgTable.ClearSelection();
                this.dgTable.Rows[e.RowIndex].Selected = true;
            }
        }

        private void dgTable_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks > 1 && e.RowIndex >= 0)
                this.miOpen_Click(sender, EventArgs.Empty);
        }

        private void dgTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.miDelete_Click(sender, EventArgs.Empty);
            else if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.miOpen_Click(sender, EventArgs.Empty);
            }
        }

        private void dgTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (this.m_DemandedTicketId.Length > 0 && this.m_Tickets.ContainsKey(this.m_DemandedTicketId))
            {
                string id = this.m_DemandedTicketId;
                this.m_DemandedTicketId = string.Empty;
                this.BeginInvoke(new MethodInvoker(delegate { this.SelectTicket(id); }));
            }
        }

        private void dgTable_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            List<int> widths = new List<int>();
            foreach (DataGridViewColumn column in this.dgTable.Columns)
                widths.Add(column.Width);
            GlobalClass.Config.TicketColumnWidths = widths.ToArray();
        }

        private void dgTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
        #endregion
    }

    /// <summary>
    /// The e-mails of the tickets, kept in their own database per server profile.
    /// </summary>
    public class TicketEmails : DatabaseControl
    {
    }
}
