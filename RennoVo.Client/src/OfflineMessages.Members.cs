using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using ZALVATRA.Database.OleDb;

namespace RennoVo
{
    /// <summary>
    /// The offline messages list (BottomControl.Messages): the messages the polls bring, kept in
    /// the local store's messages table per server profile, shown page by page; a double-click
    /// opens one in MessageViewer.
    /// </summary>
    public partial class OfflineMessages : DatabaseControl
    {
        // The open viewer; the messages received and not yet stored; the editors of messages
        // closed and taken in progress at the server, by message id.
        private MessageViewer messageViewer;
        private Queue<OfflineMessage> receivedMessages = new Queue<OfflineMessage>();
        private Dictionary<string, string> closedEditors = new Dictionary<string, string>();
        private Dictionary<string, string> inProgressEditors = new Dictionary<string, string>();
        private List<string> m_AddedCustomFields = new List<string>();
        private List<string> m_SelectedIds = new List<string>();
        private bool m_CustomColumnsAdded;
        private bool m_InitialSort;
        private bool m_MousePressed;
        private int m_DoubleClickColumn = -1;

        public OfflineMessages()
        {
            InitializeComponent();
            this.m_MainTable = "messages";
            this.dgvMessages.AutoGenerateColumns = false;
            this.dgvMessages.ContextMenuStrip = this.cmsMessages;
            // Mono adds the rows of a bound table without RowsAdded: they are handed on once the
            // binding is complete.
            this.dgvMessages.DataBindingComplete += delegate
            {
                if (this.dgvMessages.Rows.Count > 0 && this.dgvMessages.Rows[0].Tag == null)
                    this.dgvMessages_RowsAdded(this.dgvMessages, new DataGridViewRowsAddedEventArgs(0, this.dgvMessages.Rows.Count));
            };
            DatabaseControl.DoubleBuffered(this.dgvMessages, true);
        }

        #region Store
        /// <summary>
        /// Makes sure the messages table exists and counts its messages, the new ones and the
        /// pages (of DataBox.DataItemLoads messages).
        /// </summary>
        private void SetDbSize(string _where, string _whereNew, bool _count)
        {
            this.m_DbProvider.NQuery("CREATE TABLE IF NOT EXISTS [messages] ([id] TEXT PRIMARY KEY, [userid] TEXT, [email] TEXT, [company] TEXT, [fullname] TEXT, [server] TEXT, [groupname] TEXT, [timestart] INTEGER, [mailtext] TEXT, [isnew] INTEGER, [editor] TEXT, [servername] TEXT, [serverid] TEXT, [inprogress] TEXT, [ip] TEXT)");
            if (!_count)
                return;
            using (DbDataReader reader = this.m_DbProvider.Query("SELECT COUNT(*), COALESCE(SUM([isnew] > 0), 0) FROM [messages]"))
            {
                reader.Read();
                this.m_AmountAll = Convert.ToInt32(reader.GetValue(0));
                this.m_AmountNew = Convert.ToInt32(reader.GetValue(1));
            }
            this.m_PageAmount = Math.Max(1, (this.m_AmountAll + DataBox.DataItemLoads - 1) / DataBox.DataItemLoads);
            this.m_PageCurrent = Math.Max(1, Math.Min(this.m_PageCurrent, this.m_PageAmount));
        }

        /// <summary>
        /// Leaves only the rows of the current page in the table.
        /// </summary>
        private void RemoveFiltered(DataTable _table)
        {
            int first = (this.m_PageCurrent - 1) * DataBox.DataItemLoads;
            for (int i = _table.Rows.Count - 1; i >= 0; i--)
                if (i < first || i >= first + DataBox.DataItemLoads)
                    _table.Rows.RemoveAt(i);
            _table.AcceptChanges();
        }

        /// <summary>
        /// Marks one message (by id), or with _all every message, as read in the store.
        /// </summary>
        private void SetRead(string _id, bool _all)
        {
            if (!this.IsConnected())
                return;
            List<DbParameter> parameters = new List<DbParameter>();
            if (!_all)
                parameters.Add(OleDbProvider.CreateParameter("id", _id));
            this.m_DbProvider.NQuery("UPDATE [messages] SET [isnew]=0" + (_all ? string.Empty : " WHERE [id]=?"), parameters);
        }

        private void DeleteEntry(string _id)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            parameters.Add(OleDbProvider.CreateParameter("id", _id));
            this.m_DbProvider.NQuery("DELETE FROM [messages] WHERE [id]=?", parameters);
        }

        /// <summary>
        /// Removes the closed messages (an editor, not in progress) from the store.
        /// </summary>
        private void ManualClearance()
        {
            if (!this.IsConnected())
                return;
            this.m_DbProvider.NQuery("DELETE FROM [messages] WHERE [editor]<>'' AND [inprogress]<>'1'");
            this.Build(1);
        }
        #endregion

        #region Grid
        private void RefreshStatus()
        {
            this.UpdateStatusDisplay();
        }

        private void DeleteSelectedMessages()
        {
            this.ConfirmDeleteSelected();
        }

        private static int GetCurrentRow(DataGridView _grid)
        {
            return _grid.CurrentRow != null ? _grid.CurrentRow.Index : -1;
        }

        private static void SetCurrentRow(DataGridView _grid, int _row)
        {
            if (_row >= 0 && _row < _grid.Rows.Count)
                _grid.CurrentCell = _grid.Rows[_row].Cells[_grid.Columns["ColumnCreated"].Index];
        }

        /// <summary>
        /// With _keep the selected messages are remembered, to be selected again when the list
        /// is rebuilt; without, the list is read again from the store.
        /// </summary>
        private void TriggerRead(DataGridView _grid, bool _keep)
        {
            if (!_keep)
            {
                this.Build(this.m_PageCurrent);
                return;
            }
            this.m_SelectedIds.Clear();
            foreach (DataGridViewRow row in _grid.SelectedRows)
                if (row.Tag != null)
                    this.m_SelectedIds.Add(row.Tag.ToString());
        }

        private void RestoreSelectedRows(DataGridView _grid)
        {
            foreach (DataGridViewRow row in _grid.Rows)
                if (row.Tag != null && this.m_SelectedIds.Contains(row.Tag.ToString()))
                    row.Selected = true;
        }

        private void ResetSelection()
        {
            this.m_SelectedIds.Clear();
            this.dgvMessages.ClearSelection();
        }

        /// <summary>
        /// Shows the list again: with _reload read from the store, else only redrawn.
        /// </summary>
        private void RefreshView(bool _reload)
        {
            if (_reload)
                this.Build(this.m_PageCurrent);
            else
                this.dgvMessages.Invalidate();
        }

        /// <summary>
        /// Sorts the list by a column: the store orders by the column's field (the creation
        /// column by its time).
        /// </summary>
        private void SortDataTable(string _column, ListSortDirection _direction)
        {
            GlobalClass.Config.LastDescending = _direction == ListSortDirection.Descending ? 1 : 0;
            this.Build(this.m_PageCurrent, _column == "ColumnCreated" ? "timestart" : this.dgvMessages.Columns[_column].DataPropertyName);
        }

        /// <summary>
        /// A cell's shown value: the icons, the creation time and the status as text, else the
        /// stored value.
        /// </summary>
        private object GetCellValue(DataGridViewRow _row, int _columnIndex)
        {
            DataRowView view = (DataRowView)_row.DataBoundItem;
            if (_columnIndex == this.ColumnCreated.Index)
                return new Timestamp(new DateTime(Convert.ToInt64(view["timestart"]), DateTimeKind.Utc)).ToString();
            if (_columnIndex == this.ColumnStatusText.Index)
                return view["inprogress"].ToString() == "1" ? TicketStatus.InProgress.ToString() : (view["editor"].ToString().Length > 0 ? TicketStatus.Closed.ToString() : TicketStatus.Open.ToString());
            return this.GetIconOrCellValue(_row, _columnIndex);
        }

        private List<OfflineMessage> GetSelectedMessages()
        {
            List<OfflineMessage> messages = new List<OfflineMessage>();
            foreach (DataGridViewRow row in this.dgvMessages.SelectedRows)
                messages.Add((OfflineMessage)row.Tag);
            return messages;
        }
        #endregion

        #region Designer handlers
        private void OfflineMessages_Load(object sender, EventArgs e)
        {
            this.UpdateStatusDisplay();
        }

        private void tsmiContextReply_Click(object sender, EventArgs e)
        {
            this.ReplyToSelected();
        }

        private void tsmiInProgress_Click(object sender, EventArgs e)
        {
            OfflineMessages.ChangeMessageStatus(this.GetSelectedMessages(), TicketStatus.InProgress);
        }

        private void tsmiMarkAsClosed_Click(object sender, EventArgs e)
        {
            OfflineMessages.ChangeMessageStatus(this.GetSelectedMessages(), TicketStatus.Closed);
        }

        private void tsmiContextMarkRead_Click(object sender, EventArgs e)
        {
            this.MarkAsRead(false);
        }

        private void tsmiContextMarkAllRead_Click(object sender, EventArgs e)
        {
            this.MarkAsRead(true);
        }

        private void dgvMessages_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.DgvTicket_CellMouseDown(sender, e);
        }

        private void dgvMessages_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The click has ended: the column's sort may run.
            this.DgvTicket_CellMouseDown(sender, e);
            this.m_MousePressed = false;
        }

        private void dgvMessages_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.SetConfigValues();
        }

        private void dgvMessages_SelectionChanged(object sender, EventArgs e)
        {
            // The menu's items act on the selected messages.
            this.tsmiContextReply.Enabled = this.tsmiInProgress.Enabled = this.tsmiMarkAsClosed.Enabled = this.tsmiContextMarkRead.Enabled = this.tsmiDelete.Enabled = this.dgvMessages.SelectedRows.Count > 0;
        }
        #endregion
    }
}
