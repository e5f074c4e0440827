/*
 * Drives the offline-messages grid. It shows and labels custom-field columns from the current
 * server's configuration, adds matching database columns, and restores saved column widths and
 * order. Mouse, keyboard, menu and paging events are routed to shared methods such as Build,
 * RefreshView, TriggerRead and DeleteSelectedMessages. A header click starts ColumnClickTimer and
 * stores the column in m_DoubleClickColumn, and the tick sorts only if m_MousePressed is false by
 * then. Every added row carries an OfflineMessage in its Tag, which formatting, the viewer and
 * status changes cast back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace RennoVo
{
	public partial class OfflineMessages : DatabaseControl
	{
        #region Grid setup

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AddCustomColumns()
		{
			// The m_CustomColumnsAdded flag makes repeat calls do nothing until
			// RemoveCustomColumns clears it, so the table alterations and Build are not rerun.
			if (this.m_CustomColumnsAdded || !IsConnected() || ApplicationBaseClass.CurrentServer == null)
			{
				return;
			}
			// Grid slots are named ColumnCustom1, ColumnCustom2 and so on, so numbering starts at
			// 1. Only non-empty fields take a slot: fields "Region", "", "Account number" fill
			// ColumnCustom1 and ColumnCustom2 with no gap.
			int index = 1;
			this.m_AddedCustomFields = new List<string>();
			foreach (int key in ApplicationBaseClass.CurrentServer.PHPConfig.CustomFields.Keys)
			{
				if (string.IsNullOrEmpty(ApplicationBaseClass.CurrentServer.PHPConfig.CustomFields[key]))
				{
					continue;
				}
				// The result of StringFunctions.Substring(..., 0, 10) serves as both the header
				// and the database column name, while the tooltip below keeps the full field text.
				string fieldName = StringFunctions.Substring(ApplicationBaseClass.CurrentServer.PHPConfig.CustomFields[key], 0, 10);
				// The number of non-empty fields must not exceed the ColumnCustom columns defined
				// in the grid, because the name indexer yields null for a name it does not find.
				dgvMessages.Columns["ColumnCustom" + index].Visible = true;
				dgvMessages.Columns["ColumnCustom" + index].Width = 150;
				dgvMessages.Columns["ColumnCustom" + index].HeaderText = fieldName;
				dgvMessages.Columns["ColumnCustom" + index].ToolTipText = ApplicationBaseClass.CurrentServer.PHPConfig.CustomFields[key];
				index++;
				// Records the shortened names in slot order.
				this.m_AddedCustomFields.Add(fieldName);
				try
				{
                    // The name is concatenated into SQL text, so only names made of letters,
                    // digits and underscores reach ALTER TABLE. Any exception from NQuery is
                    // swallowed so the remaining fields are still processed.
                    if (IsValidColumnName(fieldName))
                    {
                        this.m_DbProvider.NQuery(string.Concat("ALTER TABLE messages ADD ", fieldName, " VARCHAR(254) NOT NULL DEFAULT '';"));
                    }
				}
				catch
				{
				}
			}
			// The index now counts visible columns only, so hidden columns do not use up an entry
			// in OfflineMessagesColumnWidths.
			index = 0;
			foreach (DataGridViewColumn column in dgvMessages.Columns)
			{
				// Non-frozen columns are set to no autosizing so the widths assigned below are not
				// recomputed. Frozen columns keep their mode.
				if (!column.Frozen)
				{
					column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				}
				if (!column.Visible)
				{
					continue;
				}
				// Widths apply only while the saved array is long enough. With three saved widths,
				// the fourth visible column keeps its current width.
				if (!column.Frozen && GlobalClass.Config.OfflineMessagesColumnWidths.Length > index)
				{
					column.Width = GlobalClass.Config.OfflineMessagesColumnWidths[index];
				}
				// displayIndex is the position within the saved order list. A column not named
				// there keeps its DisplayIndex, and if a name appears twice the later position
				// wins.
				int displayIndex = 0;
				foreach (string columnName in GlobalClass.Config.OfflineMessagesColumnOrder)
				{
					if (columnName == column.Name)
					{
						column.DisplayIndex = displayIndex;
					}
					displayIndex++;
				}
				index++;
			}
			// The flag is set before Build so the rebuilt page already sees the custom columns as
			// added.
			this.m_CustomColumnsAdded = true;
			Build(m_PageCurrent);
		}

        /// <summary>
        /// Null or empty names fail. char.IsLetterOrDigit also accepts non-ASCII letters, so
        /// "Größe" passes while "Order-No" fails on the hyphen.
        /// </summary>
        private static bool IsValidColumnName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCustomColumns()
        {
            // Counts down from GlobalClass.CustomFieldCount to 1, hiding every slot and clearing
            // its header whatever the flag says. Database columns that were added stay in place.
            for (int index = GlobalClass.CustomFieldCount; index > 0; index--)
            {
                dgvMessages.Columns["ColumnCustom" + index].Visible = false;
                dgvMessages.Columns["ColumnCustom" + index].HeaderText = "";
            }
            // The page is rebuilt only if custom columns had been added, and the flag is cleared
            // afterwards.
            if (!this.m_CustomColumnsAdded)
            {
                return;
            }
            Build(m_PageCurrent);
            this.m_CustomColumnsAdded = false;
        }

        #endregion

        #region Event handlers

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshCurrentPage()
        {
            Build(m_PageCurrent);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedMessages();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedMessages();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMessages_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedMessages();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                TriggerRead(dgvMessages, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataTableGridOperationSelectAllTickets_Click(object sender, EventArgs e)
        {
            ResetSelection();
            RefreshView(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataTableGridOperationClearSelection_Click(object sender, EventArgs e)
        {
            ResetSelection();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMessages_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCellStyle rowStyle = dgvMessages.Rows[e.RowIndex].DefaultCellStyle;
            // The Tag is expected to be the OfflineMessage that dgvMessages_RowsAdded attaches to each row.
            if (((OfflineMessage) dgvMessages.Rows[e.RowIndex].Tag).New)
            {
                // A new Font is created for a message flagged New. A regular row is switched back
                // only if it is currently bold, so regular rows do not get a fresh Font on every
                // formatting pass.
                rowStyle.Font = new Font(rowStyle.Font.FontFamily, rowStyle.Font.Size, FontStyle.Bold);
            }
            else if (rowStyle.Font.Style == FontStyle.Bold)
            {
                rowStyle.Font = new Font(rowStyle.Font.FontFamily, rowStyle.Font.Size, FontStyle.Regular);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Column_CheckedChanged(object sender, EventArgs e)
        {
            RefreshView(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DgvTicket_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            m_MousePressed = true;
            dgvMessages.MultiSelect = true;
            // A Clicks value other than 1 means a double-click. On a row it opens or reuses the
            // viewer. On the header it cancels the pending sort and fits the column to the cells
            // on screen.
            if (e.Clicks != 1)
            {
                if (e.RowIndex != -1)
                {
                    if (messageViewer == null || !messageViewer.Visible)
                    {
                        messageViewer = new MessageViewer();
                        messageViewer.Build((OfflineMessage) dgvMessages.Rows[e.RowIndex].Tag);
                        messageViewer.Show(this);
                    }
                    else
                    {
                        // Setting TopMost on and then off brings the existing viewer to the front
                        // without leaving it always on top.
                        messageViewer.TopMost = true;
                        messageViewer.TopMost = false;
                        messageViewer.Build((OfflineMessage) dgvMessages.Rows[e.RowIndex].Tag);
                    }
                    RefreshView(false);
                }
                else
                {
                    ColumnClickTimer.Stop();
                    dgvMessages.Columns[e.ColumnIndex].Width = dgvMessages.Columns[e.ColumnIndex].GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, false);
                }
            }
            else if (e.Button == MouseButtons.Right && e.RowIndex != -1)
            {
                // When the right-clicked row is not already selected, MultiSelect is turned off so
                // selecting it replaces the old selection. Right-clicking inside an existing
                // selection keeps the whole selection for the menu.
                if (!dgvMessages.Rows[e.RowIndex].Selected)
                {
                    dgvMessages.MultiSelect = false;
                }
                // The menu position is the cell's top-left corner plus the mouse offset, because
                // e.X and e.Y are relative to the cell.
                Point pos = dgvMessages.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                dgvMessages.Rows[e.RowIndex].Selected = true;
                cmsMessages.Show(dgvMessages, new Point(pos.X + e.X, pos.Y + e.Y));
            }
            else if (e.RowIndex == -1)
            {
                // Header single clicks count only while the main window is active. Columns 0 and 1
                // start no sort, though their index is still stored.
                if (Form.ActiveForm == GlobalClass.MainWindow)
                {
                    if (e.ColumnIndex > 1)
                    {
                        ColumnClickTimer.Start();
                    }
                    m_DoubleClickColumn = e.ColumnIndex;
                }
            }
            // Every press on a data row, whatever the button or click count, ends with
            // TriggerRead(dgvMessages, true).
            if (e.RowIndex != -1)
            {
                TriggerRead(dgvMessages, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ColumnClickTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // If a header double-click stopped the timer before this tick ran, no sort
                // happens.
                if (!ColumnClickTimer.Enabled)
                {
                    return;
                }
                ColumnClickTimer.Stop();
                if (m_MousePressed)
                {
                    return;
                }
                GlobalClass.Config.SortColumnOne = m_DoubleClickColumn;
                // Columns other than ColumnCreated are sorted opposite to the grid's current
                // SortOrder. The stored direction is then read from SortOrder after the call, with
                // 1 meaning descending.
                if (dgvMessages.Columns[m_DoubleClickColumn] != dgvMessages.Columns["ColumnCreated"])
                {
                    SortDataTable(dgvMessages.Columns[m_DoubleClickColumn].Name,
                        (dgvMessages.SortOrder == SortOrder.Descending
                            ? ListSortDirection.Ascending
                            : ListSortDirection.Descending));
                    GlobalClass.Config.SortDirectionOne = dgvMessages.SortOrder == SortOrder.Descending ? 1 : 0;
                }
                else
                {
                    // ColumnCreated toggles the stored direction itself: a stored 0 becomes 1 and
                    // gives a descending sort.
                    GlobalClass.Config.SortDirectionOne = GlobalClass.Config.SortDirectionOne == 0 ? 1 : 0;
                    SortDataTable("ColumnCreated",
                        (GlobalClass.Config.SortDirectionOne == 0
                            ? ListSortDirection.Ascending
                            : ListSortDirection.Descending));
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every path, including both early returns, so a stale column index never
                // survives into the next tick.
                m_DoubleClickColumn = -1;
            }
            // Reached only when neither early return inside the try was taken.
            base.ColumnClickTimer_Tick(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setAsXXMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Whatever is selected after RefreshView is collected and marked Unread.
            RefreshView(false);
            List<OfflineMessage> statusMessages = new List<OfflineMessage>();
            foreach (DataGridViewRow row in dgvMessages.SelectedRows)
            {
                statusMessages.Add((OfflineMessage) row.Tag);
            }
            ChangeMessageStatus(statusMessages, TicketStatus.Unread);
        }

        #endregion
        #region Private methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dgvMessages_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // e.RowIndex is the first new row, and e.RowCount covers the consecutive rows that
            // follow it.
            int rowIndex = e.RowIndex;
            for (int count = e.RowCount; count > 0; count--)
            {
                // The comment is captured before GetCellValue rewrites the cells, so
                // OfflineMessage receives the original value. The ColumnComment cell must not be
                // null, or ToString throws.
                string comment = dgvMessages.Rows[rowIndex].Cells["ColumnComment"].Value.ToString();
                foreach (DataGridViewCell value in dgvMessages.Rows[rowIndex].Cells)
                {
                    // Only visible columns are rewritten, and hidden cells keep their raw values.
                    if (dgvMessages.Columns[value.ColumnIndex].Visible)
                        value.Value = GetCellValue(dgvMessages.Rows[rowIndex], value.ColumnIndex);
                }
                // Every added row gets its OfflineMessage here. Code that casts Tag to OfflineMessage depends on
                // this.
                dgvMessages.Rows[rowIndex].Tag = new OfflineMessage(dgvMessages.Rows[rowIndex], comment);
                rowIndex++;
            }
            // Runs once, after all new rows carry their Tag.
            RestoreSelectedRows(dgvMessages);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbNext_Click(object sender, EventArgs e)
        {
            // Paging stops at m_PageAmount going forward and at 1 going back.
            bool lastOne = m_PageCurrent >= m_PageAmount;
            if (lastOne)
            {
                return;
            }
            Build(m_PageCurrent + 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbPrevious_Click(object sender, EventArgs e)
        {
            bool firstOne = m_PageCurrent <= 1;
            if (firstOne)
            {
                return;
            }
            Build(m_PageCurrent - 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbFirst_Click(object sender, EventArgs e)
        {
            Build(1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbLast_Click(object sender, EventArgs e)
        {
            Build(m_PageAmount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The manual refresh passes false to TriggerRead, unlike the row selection paths,
            // which pass true.
            TriggerRead(dgvMessages, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbClearance_Click(object sender, EventArgs e)
        {
            this.ManualClearance();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pageAmountToolStripMenuItem_TextChanged(object sender, EventArgs e)
        {
            // Changing the page-size text calls RefreshView(true), where the selection and column
            // handlers pass false.
            RefreshView(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pageAmountToolStripMenuItem1_TextChanged(object sender, EventArgs e)
        {
            RefreshView(true);
        }

        #endregion
	}
}
