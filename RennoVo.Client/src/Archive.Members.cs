using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZALVATRA.Database.OleDb;

namespace RennoVo
{
	public partial class Archive : DatabaseControl
	{
		#region Designer fields
		private System.Windows.Forms.DataGridView archiveGrid;
		private System.Windows.Forms.ToolStripMenuItem callBackMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn cityColumn;
		private System.Windows.Forms.ToolStripButton closeButton;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripSeparator contextMenuSeparator;
		private System.Windows.Forms.DataGridViewTextBoxColumn countryCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn countryColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn createdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customerCompanyColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customerEmailColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customerGroupColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customerNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customerNotesColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customerPhoneColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField0Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField1Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField2Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField3Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField4Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField5Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField6Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField7Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField8Column;
		private System.Windows.Forms.DataGridViewTextBoxColumn customField9Column;
		private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn endTimeColumn;
		private System.Windows.Forms.ToolStripButton exportButton;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		private System.Windows.Forms.ToolStripDropDownButton filterDropDown;
		private System.Windows.Forms.ToolStripMenuItem filterMenuItem;
		private System.Windows.Forms.ToolStripButton firstPageButton;
		private System.Windows.Forms.ToolStripMenuItem forwardMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn groupColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn groupIdColumn;
		private System.Windows.Forms.ContextMenuStrip headerContextMenu;
		private System.Windows.Forms.Panel headerPanel;
		private RennoVo.HeaderStrip headerStrip;
		private System.Windows.Forms.ToolStripButton helpButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn hostColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.DataGridViewTextBoxColumn invitationCodeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipAddressColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn languageColumn;
		private System.Windows.Forms.ToolStripButton lastPageButton;
		private System.Windows.Forms.ToolStripMenuItem moreMenuItem;
		private System.Windows.Forms.ToolStripButton nextPageButton;
		private System.Windows.Forms.ToolStripMenuItem openMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn operatorColumn;
		private System.Windows.Forms.ToolStripButton previousPageButton;
		private System.Windows.Forms.ToolStripMenuItem printMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn referrerColumn;
		private System.Windows.Forms.ToolStripButton refreshButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn regionColumn;
		private System.Windows.Forms.ToolStripMenuItem resetColumnsMenuItem;
		private System.Windows.Forms.ContextMenuStrip rowContextMenu;
		private System.Windows.Forms.ToolStripLabel searchLabel;
		private System.Windows.Forms.ToolStripTextBox searchTextBox;
		private System.Windows.Forms.Timer searchTimer;
		private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
		private System.Windows.Forms.ToolStripButton timeRangeButton;
		private System.Windows.Forms.ToolStripLabel titleLabel;
		private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn userColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn userIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn visitorDataColumn;
		#endregion

		/// <summary>
		/// The start times of the time ranges the archive can be limited to (today, this week,
		/// this month, this year, the last 7, 30 and 365 days), built once.
		/// </summary>
		private static List<double> PeriodTimeStampTemplates = new List<double>();

		// -1: no time range; otherwise the index in PeriodTimeStampTemplates.
		private int m_TimeRange = -1;
		private int m_Uploads;

		public Archive()
		{
			InitializeComponent();
			this.m_MainTable = "Chats";
			DatabaseControl.DoubleBuffered(this.archiveGrid, true);
			// The designer's columns show the stored chats; none is added for the table's other fields
			// (times in Unix seconds, the transcript's HTML and text).
			this.archiveGrid.AutoGenerateColumns = false;
			// Mono begins editing a cell clicked again (the current cell) whatever the edit mode:
			// the cells are read only, so a second right click on a row opens its menu again.
			this.archiveGrid.ReadOnly = true;
			// Mono raises CellMouseDown for the cells only; a column header's click comes as
			// ColumnHeaderMouseClick.
			this.archiveGrid.ColumnHeaderMouseClick += this.ArchiveGrid_CellMouseDown;
			// Mono lays a ToolStripTextBox out as wide as its text box's preferred width, none while
			// it is empty: the search box keeps the width to type in. Mono's finalizer of the box
			// disposes its text box, whose strip then lays out with fonts finalized before (GDI+
			// InvalidParameter as the process ends): the box is disposed with its strip only.
			this.searchTextBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
			GC.SuppressFinalize(this.searchTextBox);
			if (PeriodTimeStampTemplates.Count == 0)
				BuildPeriodTimestamps();
		}

		/// <summary>
		/// Opens the archive of the server profile; the polls then ask for the chats that ended
		/// after the newest one it stored.
		/// </summary>
		public override void ApplyDataControl()
		{
			base.ApplyDataControl();
			if (this.IsConnected())
				ServerHashcodes.ArchiveEndTime = this.GetLastReception();
		}

		#region Data
		/// <summary>
		/// Shows a page of the archived chats, limited by the search text and the time range.
		/// </summary>
		public override void Build(int _page)
		{
			if (!this.IsConnected())
				return;
			// An archive that has stored no chat yet has no table: its list is empty.
			if (!this.HasMainTable())
			{
				this.UpdatePosition();
				return;
			}
			try
			{
				List<DbParameter> parameters = new List<DbParameter>();
				string where = this.GetWhere(parameters);
				this.m_AmountAll = Convert.ToInt32(this.Scalar("SELECT COUNT(*) FROM [" + this.m_MainTable + "]" + where, parameters));
				this.m_PageAmount = Math.Max(1, (this.m_AmountAll + DataBox.DataItemLoads - 1) / DataBox.DataItemLoads);
				base.Build(_page);
				parameters = new List<DbParameter>();
				where = this.GetWhere(parameters);
				DataTable table = new DataTable();
				using (DbDataReader reader = this.m_DbProvider.Query("SELECT * FROM [" + this.m_MainTable + "]" + where + " ORDER BY [Ended] DESC LIMIT " + DataBox.DataItemLoads + " OFFSET " + ((this.m_PageCurrent - 1) * DataBox.DataItemLoads), parameters))
					table.Load(reader);
				this.m_DateTable = table;
				this.archiveGrid.DataSource = this.m_DateTable;
			}
			catch (Exception ex)
			{
				ErrorHandles.HandleSystemError(ex, false, GlobalClass.Debug, "Archive.Build");
			}
			this.UpdatePosition();
		}

		private string GetWhere(List<DbParameter> _parameters)
		{
			List<string> conditions = new List<string>();
			if (this.searchTextBox.Text.Trim().Length > 0)
			{
				conditions.Add("([Plaintext] LIKE ? OR [ChatId] LIKE ?)");
				_parameters.Add(OleDbProvider.CreateParameter("search", "%" + this.searchTextBox.Text.Trim() + "%"));
				_parameters.Add(OleDbProvider.CreateParameter("chatid", "%" + this.searchTextBox.Text.Trim() + "%"));
			}
			if (this.m_TimeRange >= 0 && this.m_TimeRange < PeriodTimeStampTemplates.Count)
			{
				conditions.Add("[Ended] >= ?");
				_parameters.Add(OleDbProvider.CreateParameter("from", (long)PeriodTimeStampTemplates[this.m_TimeRange]));
			}
			return conditions.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", conditions.ToArray());
		}

		private bool HasMainTable()
		{
			List<DbParameter> parameters = new List<DbParameter>();
			parameters.Add(OleDbProvider.CreateParameter("name", this.m_MainTable));
			return Convert.ToInt32(this.Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=?", parameters)) > 0;
		}

		private object Scalar(string _sql, List<DbParameter> _parameters)
		{
			using (DbDataReader reader = this.m_DbProvider.Query(_sql, _parameters))
				return reader.Read() ? reader.GetValue(0) : 0;
		}

		private void UpdatePosition()
		{
			this.titleLabel.Text = GlobalResources.Language.GetString("ARCHIVE") + " (" + this.m_PageCurrent + "/" + this.m_PageAmount + ", " + this.m_AmountAll + ")";
			this.firstPageButton.Enabled = this.previousPageButton.Enabled = this.m_PageCurrent > 1;
			this.lastPageButton.Enabled = this.nextPageButton.Enabled = this.m_PageCurrent < this.m_PageAmount;
		}

		private void InsertEntry(ArchiveEntry _entry, string _languageIso, bool _pagefill)
		{
			if (_entry.TargetUser.Language == null && !string.IsNullOrEmpty(_languageIso) && ApplicationBaseClass.Languages.ContainsKey(_languageIso.ToUpper()))
				_entry.TargetUser.Language = ApplicationBaseClass.Languages[_languageIso.ToUpper()];
			setVisitorLanguageCountryIfEmpty(_entry.TargetUser);
			this.m_Uploads++;
			try
			{
				this.StoreEntry(_entry);
				// The given insert is a hidden string the local store does not take: what it
				// would add, StoreEntry has stored.
				try
				{
					this.InsertEntry(_entry, _pagefill);
				}
				catch (DbException)
				{
				}
			}
			finally
			{
				this.m_Uploads--;
			}
		}

		/// <summary>
		/// Stores an archived chat (replacing a stored one of the same chat id) with what the
		/// list shows and searches.
		/// </summary>
		private void StoreEntry(ArchiveEntry _entry)
		{
			this.m_DbProvider.NQuery("CREATE TABLE IF NOT EXISTS [Chats] ([ChatId] TEXT PRIMARY KEY, [id] TEXT, [Started] INTEGER, [Ended] TEXT, [created] TEXT, [UserId] TEXT, [GroupId] TEXT, [c_user_id] TEXT, [c_group_id] TEXT, [c_name] TEXT, [c_email] TEXT, [c_company] TEXT, [c_phone] TEXT, [ip] TEXT, [host] TEXT, [language] TEXT, [country_code] TEXT, [HTML] TEXT, [Plaintext] TEXT)");
			this.m_DbProvider.NQuery("CREATE TABLE IF NOT EXISTS [Messages] ([ChatId] TEXT, [Timestamp] TEXT)");
			User user = _entry.TargetUser;
			string group = _entry.TargetGroup != null ? _entry.TargetGroup.Id : string.Empty;
			object[] values = new object[] { _entry.ChatId, _entry.ChatId, _entry.Started.UnixTimestamp, _entry.Ended.UnixTimestamp, _entry.Started.ToString(), user.SystemId, group, user.SystemId, group, user.Fullname, user.Email, user.Company, user.Phone, user.Ip, user.Host, user.Language != null ? user.Language.IsoTwoLetter : string.Empty, user.Country != null ? user.Country.IsoTwoLetter : string.Empty, _entry.HTML, _entry.Plaintext };
			List<DbParameter> parameters = new List<DbParameter>();
			foreach (object value in values)
				parameters.Add(OleDbProvider.CreateParameter("v" + parameters.Count, value ?? string.Empty));
			this.m_DbProvider.NQuery("INSERT OR REPLACE INTO [Chats] ([ChatId],[id],[Started],[Ended],[created],[UserId],[GroupId],[c_user_id],[c_group_id],[c_name],[c_email],[c_company],[c_phone],[ip],[host],[language],[country_code],[HTML],[Plaintext]) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", parameters);
		}

		/// <summary>
		/// True while archived chats are being stored.
		/// </summary>
		public bool IsUploading()
		{
			return this.m_Uploads > 0;
		}

		/// <summary>
		/// Shows the current page again, with what was stored meanwhile.
		/// </summary>
		public void RefreshBuild()
		{
			this.Build(this.m_PageCurrent);
		}

		/// <summary>
		/// The number of archived chats of a visitor.
		/// </summary>
		public int GetArchivedChatCount(string _userId)
		{
			if (!this.IsConnected() || string.IsNullOrEmpty(_userId))
				return 0;
			try
			{
				List<DbParameter> parameters = new List<DbParameter>();
				parameters.Add(OleDbProvider.CreateParameter("userid", _userId));
				return Convert.ToInt32(this.Scalar("SELECT COUNT(*) FROM [" + this.m_MainTable + "] WHERE [UserId]=?", parameters));
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// The archived chats that match the filter (visitor, chat, group); empty when the
		/// archive is closed or has stored no chat yet (no table).
		/// </summary>
		public DataTable GetArchivedChats(ArchivedChat _filter)
		{
			DataTable table = new DataTable();
			if (!this.IsConnected() || !this.HasMainTable())
				return table;
			try
			{
				List<string> conditions = new List<string>();
				List<DbParameter> parameters = new List<DbParameter>();
				if (_filter.UserId.Length > 0)
				{
					conditions.Add("[UserId]=?");
					parameters.Add(OleDbProvider.CreateParameter("userid", _filter.UserId));
				}
				if (_filter.ChatId.Length > 0)
				{
					conditions.Add("[ChatId]=?");
					parameters.Add(OleDbProvider.CreateParameter("chatid", _filter.ChatId));
				}
				if (_filter.GroupId.Length > 0)
				{
					conditions.Add("[GroupId]=?");
					parameters.Add(OleDbProvider.CreateParameter("groupid", _filter.GroupId));
				}
				string where = conditions.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", conditions.ToArray());
				using (DbDataReader reader = this.m_DbProvider.Query("SELECT * FROM [" + this.m_MainTable + "]" + where + " ORDER BY [Ended] DESC", parameters))
					table.Load(reader);
			}
			catch (Exception ex)
			{
				ErrorHandles.HandleSystemError(ex, false, GlobalClass.Debug, "Archive.GetArchivedChats");
			}
			return table;
		}

		/// <summary>
		/// Shows the archive with the chat of the given id (searched for).
		/// </summary>
		public void ShowMatchingChats(string _chatId)
		{
			if (GlobalClass.MainWindow != null)
				GlobalClass.MainWindow.BottomControl.ShowArchive();
			this.searchTextBox.Text = _chatId;
			this.searchTimer.Stop();
			this.Build(1);
		}

		/// <summary>
		/// Stores the time of the newest archived chat received, which the polls send back.
		/// </summary>
		private void SetLastReception(string _time, string _id)
		{
			this.SetLastReception(_time);
		}

		private DataRowView GetSelectedRow()
		{
			if (this.archiveGrid.SelectedRows.Count == 0)
				return null;
			return this.archiveGrid.SelectedRows[0].DataBoundItem as DataRowView;
		}

		private string GetSelectedValue(string _column)
		{
			DataRowView row = this.GetSelectedRow();
			if (row == null || !row.Row.Table.Columns.Contains(_column) || row[_column] == DBNull.Value)
				return string.Empty;
			return Convert.ToString(row[_column]);
		}
		#endregion

		#region Handlers
		private void Archive_Load(object sender, EventArgs e)
		{
			this.UpdatePosition();
		}

		private void FirstPageButton_Click(object sender, EventArgs e)
		{
			this.Build(1);
		}

		private void PreviousPageButton_Click(object sender, EventArgs e)
		{
			this.Build(this.m_PageCurrent - 1);
		}

		private void NextPageButton_Click(object sender, EventArgs e)
		{
			this.Build(this.m_PageCurrent + 1);
		}

		private void LastPageButton_Click(object sender, EventArgs e)
		{
			this.Build(this.m_PageAmount);
		}

		private void RefreshButton_Click(object sender, EventArgs e)
		{
			this.RefreshBuild();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			if (GlobalClass.MainWindow != null)
				GlobalClass.MainWindow.BottomControl.VisitorsVisible = true;
		}

		private void HelpButton_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start(Configuration.Faq);
			}
			catch (Exception ex)
			{
				ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Configuration.Faq);
			}
		}

		private void FilterMenuItem_Click(object sender, EventArgs e)
		{
			// Clears the search and the time range.
			this.searchTextBox.Text = string.Empty;
			this.m_TimeRange = -1;
			this.timeRangeButton.Checked = false;
			this.Build(1);
		}

		private void TimeRangeButton_Click(object sender, EventArgs e)
		{
			// Each click narrows to the next time range; after the last one the range is off.
			this.m_TimeRange = this.m_TimeRange + 1 < PeriodTimeStampTemplates.Count ? this.m_TimeRange + 1 : -1;
			this.timeRangeButton.Checked = this.m_TimeRange >= 0;
			this.Build(1);
		}

		private void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			this.searchTimer.Stop();
			this.searchTimer.Start();
		}

		private void SearchTimer_Tick(object sender, EventArgs e)
		{
			this.searchTimer.Stop();
			this.Build(1);
		}

		private void SearchTextBox_Enter(object sender, EventArgs e)
		{
			this.searchTextBox.SelectAll();
		}

		private void SearchTextBox_Leave(object sender, EventArgs e)
		{
			this.searchTextBox.Text = this.searchTextBox.Text.Trim();
		}

		private void SearchTextBox_Click(object sender, EventArgs e)
		{
			this.searchTextBox.SelectAll();
		}

		private void ExportButton_Click(object sender, EventArgs e)
		{
			this.Export(false);
		}

		private void ExportMenuItem_Click(object sender, EventArgs e)
		{
			this.Export(true);
		}

		/// <summary>
		/// Writes the shown chats (or only the selected ones) to a CSV file the operator chooses.
		/// </summary>
		private void Export(bool _selectedOnly)
		{
			if (this.m_DateTable == null || this.m_DateTable.Columns.Count == 0)
				return;
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "CSV (*.csv)|*.csv";
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				StringBuilder csv = new StringBuilder();
				List<string> cells = new List<string>();
				foreach (DataColumn column in this.m_DateTable.Columns)
					cells.Add(Quote(column.ColumnName));
				csv.AppendLine(string.Join(";", cells.ToArray()));
				foreach (DataGridViewRow gridRow in this.archiveGrid.Rows)
				{
					if (_selectedOnly && !gridRow.Selected)
						continue;
					DataRowView row = gridRow.DataBoundItem as DataRowView;
					if (row == null)
						continue;
					cells.Clear();
					foreach (object value in row.Row.ItemArray)
						cells.Add(Quote(Convert.ToString(value)));
					csv.AppendLine(string.Join(";", cells.ToArray()));
				}
				File.WriteAllText(dialog.FileName, csv.ToString(), Encoding.UTF8);
			}
		}

		private static string Quote(string _value)
		{
			return "\"" + (_value ?? string.Empty).Replace("\"", "\"\"") + "\"";
		}

		private void OpenMenuItem_Click(object sender, EventArgs e)
		{
			string html = this.GetSelectedValue("HTML");
			if (html.Length == 0)
				return;
			new BrowserWindow(html, this.GetSelectedValue("ChatId"), ContentType.Html).Show();
		}

		private void PrintMenuItem_Click(object sender, EventArgs e)
		{
			string text = this.GetSelectedValue("Plaintext");
			if (text.Length == 0)
				return;
			using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = document;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				document.PrintPage += delegate (object s, System.Drawing.Printing.PrintPageEventArgs p)
				{
					p.Graphics.DrawString(text, this.Font, System.Drawing.Brushes.Black, p.MarginBounds);
				};
				try
				{
					document.Print();
				}
				catch (System.Drawing.Printing.InvalidPrinterException ex)
				{
					// No printer here: told, as the error report (which ends the program) is for errors.
					MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void ForwardMenuItem_Click(object sender, EventArgs e)
		{
			string text = this.GetSelectedValue("Plaintext");
			if (text.Length == 0)
				return;
			SystemFunctions.PrepareEmail(string.Empty, GlobalResources.Language.GetString("ARCHIVE") + " " + this.GetSelectedValue("ChatId"), text, GlobalClass.Config.EscapeMailto);
		}

		private void CallBackMenuItem_Click(object sender, EventArgs e)
		{
			string phone = this.GetSelectedValue("c_phone");
			if (phone.Length == 0)
				return;
			SystemFunctions.OpenWebsite("tel:" + phone);
		}

		private void DeleteMenuItem_Click(object sender, EventArgs e)
		{
			if (!this.IsConnected() || this.archiveGrid.SelectedRows.Count == 0)
				return;
			foreach (DataGridViewRow gridRow in this.archiveGrid.SelectedRows)
			{
				DataRowView row = gridRow.DataBoundItem as DataRowView;
				if (row == null || !row.Row.Table.Columns.Contains("ChatId"))
					continue;
				List<DbParameter> parameters = new List<DbParameter>();
				parameters.Add(OleDbProvider.CreateParameter("chatid", Convert.ToString(row["ChatId"])));
				this.m_DbProvider.NQuery("DELETE FROM [Messages] WHERE [ChatId]=?", parameters);
				parameters = new List<DbParameter>();
				parameters.Add(OleDbProvider.CreateParameter("chatid", Convert.ToString(row["ChatId"])));
				this.m_DbProvider.NQuery("DELETE FROM [Chats] WHERE [ChatId]=?", parameters);
			}
			this.RefreshBuild();
		}

		private void ResetColumnsMenuItem_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewColumn column in this.archiveGrid.Columns)
			{
				column.DisplayIndex = column.Index;
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
			}
			this.archiveGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
		}

		private void RowContextMenu_Opening(object sender, CancelEventArgs e)
		{
			bool selected = this.archiveGrid.SelectedRows.Count > 0;
			this.openMenuItem.Enabled = this.printMenuItem.Enabled = this.forwardMenuItem.Enabled = this.archiveGrid.SelectedRows.Count == 1;
			this.exportMenuItem.Enabled = this.deleteMenuItem.Enabled = selected;
			this.callBackMenuItem.Enabled = this.archiveGrid.SelectedRows.Count == 1 && this.GetSelectedValue("c_phone").Length > 0;
		}

		private void ArchiveGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A right click selects the row under the mouse before its menu opens; on the header
			// it opens the header's menu.
			if (e.Button != MouseButtons.Right)
				return;
			if (e.RowIndex >= 0 && !this.archiveGrid.Rows[e.RowIndex].Selected)
			{
				this.archiveGrid.ClearSelection();
				this.archiveGrid.Rows[e.RowIndex].Selected = true;
			}
			System.Drawing.Point p = this.archiveGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
			(e.RowIndex >= 0 ? this.rowContextMenu : this.headerContextMenu).Show(this.archiveGrid, new System.Drawing.Point(p.X + e.X, p.Y + e.Y));
		}

		private void ArchiveGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks > 1 && e.RowIndex >= 0)
				this.OpenMenuItem_Click(sender, EventArgs.Empty);
		}

		private void ArchiveGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex != this.referrerColumn.Index)
				return;
			string url = Convert.ToString(this.archiveGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
			if (url.StartsWith("http://") || url.StartsWith("https://"))
				Process.Start(url);
		}

		private void ArchiveGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				this.DeleteMenuItem_Click(sender, EventArgs.Empty);
			else if (e.KeyCode == Keys.Enter)
				this.OpenMenuItem_Click(sender, EventArgs.Empty);
		}

		private void ArchiveGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			this.UpdatePosition();
		}

		private void ArchiveGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			List<int> widths = new List<int>();
			foreach (DataGridViewColumn column in this.archiveGrid.Columns)
				widths.Add(column.Width);
			GlobalClass.Config.ArchiveColumnWidths = widths.ToArray();
		}

		private void ArchiveGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// A value that does not fit its column is shown empty.
			e.ThrowException = false;
		}
		#endregion
	}
}
