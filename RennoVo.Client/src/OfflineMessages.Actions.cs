/*
 * The OfflineMessages control turns ticket XML from the server into grid data and handles user
 * actions on its message grid. ReceiveMessages reads the children of a server node: "val" children
 * become OfflineMessage tickets queued in receivedMessages, and other children record editor state
 * in closedEditors or inProgressEditors. Along the way it updates the last ticket time, then
 * writes the batch to the database and rebuilds the current page. Reply, mark-as-read and delete
 * act on the selected grid rows through each row's Tag. The remaining methods pick cell icons from
 * the bound data row, apply sorting, and save the visible column widths and display order into the
 * config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace RennoVo
{
	public partial class OfflineMessages : DatabaseControl
	{
		#region RennoVo Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReceiveMessages(XmlNode node)
		{
			try
			{
				if(node != null && node.HasChildNodes)
				{
					// m_Loading is set only when at least DataBox.DataItemLoads of the children
					// are "val" tickets. For example, with a limit of 50, a node with 60 children
					// of which 40 are tickets leaves the flag unchanged.
					if(node.ChildNodes.Count >= DataBox.DataItemLoads)
					{
						int ticketCount = 0;
						foreach(XmlNode child in node.ChildNodes)
						{
							if(child.Name == "val")
								ticketCount++;
						}
						if(ticketCount >= DataBox.DataItemLoads)
							m_Loading = true;
					}

					// This flag turns true at the first ticket in document order. After that,
					// later non-ticket children no longer overwrite the last ticket time, but
					// non-ticket children before the first ticket still do.
					bool ticketsFound = false;
					foreach(XmlNode child in node.ChildNodes)
					{
						if(child.Name == "val")
						{
							ticketsFound = true;
							try
							{
								OfflineMessage ticket = new OfflineMessage(child, ApplicationBaseClass.CurrentServer.TimeDifference);
								// An empty "ct" falls back to the current time. The decoded "ct"
								// text is parsed with Convert.ToInt32, so non-numeric text throws
								// into the catch below and the ticket is skipped.
								if(!string.IsNullOrEmpty(child.Attributes["ct"].Value))
								{
									GlobalClass.SetLastTicketTime(new Timestamp(Convert.ToInt32(Base64.Decode(child.Attributes["ct"].Value))).UnixTimestamp.ToString());
								}
								else
								{
									int now = Timestamp.Now();
									GlobalClass.SetLastTicketTime(now.ToString());
								}

								// Only tickets with more than two attributes are queued and given
								// an icon. Shorter ones have still updated the last ticket time
								// above.
								if(child.Attributes.Count > 2)
								{
									if(ticket.New)
										ticket.Image = RennoVo.Properties.Resources._16GIF_023_EMAIL_2_COLOR;
									else
										ticket.Image = RennoVo.Properties.Resources._16GIF_024_EMAIL_COLOR;
									receivedMessages.Enqueue(ticket);
								}
							}
							catch(Exception ex)
							{
								// A failure on one ticket is reported and the loop moves on to the
								// next child.
								ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, string.Empty);
							}
						}
						else
						{
							// Non-ticket children carry Base64-encoded "id", "st", "ed" and "ti"
							// attributes. An "st" of "2" files the id as closed, "1" files it as
							// in progress, and any other value files nothing. The two checks are
							// separate, so one id can end up in both dictionaries.
							string id = Base64.Decode(child.Attributes["id"].Value);
							// An id already among the closed or the in-progress editors is not added
							// again.
							if(!closedEditors.ContainsKey(id) && Base64.Decode(child.Attributes["st"].Value) == "2")
							{
								closedEditors.Add(id, Base64.Decode(child.Attributes["ed"].Value));
							}
							else if(!inProgressEditors.ContainsKey(id) && Base64.Decode(child.Attributes["st"].Value) == "1")
							{
								inProgressEditors.Add(id, Base64.Decode(child.Attributes["ed"].Value));
							}

							if(!ticketsFound)
								GlobalClass.SetLastTicketTime(Base64.Decode(child.Attributes["ti"].Value));
						}
					}
					// The database write and page rebuild run once, after all children, even when
					// no ticket was found.
					WriteToDatabase();
					Build(m_PageCurrent);
				}
			}
			catch(Exception ex)
			{
				ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, string.Empty);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReplyToSelected()
		{
			if(GlobalClass.Status == LogonStatus.LoggedOn)
			{
				foreach(DataGridViewRow row in dgvMessages.SelectedRows)
				{
					OfflineMessage ticket = (OfflineMessage)row.Tag;
					// One email is prepared per selected row. Its body quotes the ticket's mail
					// text after "> " and ends with the configured signature.
					SystemFunctions.PrepareEmail(ticket.ColumnEmail, GlobalResources.Language.GetString("YourMessage"), "\r\n> " + ticket.MailText + "\r\n\r\n" + GlobalClass.Config.MailSignature, GlobalClass.Config.EscapeMailto);
				}
			}
			else
			{
				MessageBox.Show(null, GlobalResources.Language.GetString("NotLoggedIn") + " ", GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MarkAsRead(bool all)
		{
			if(all)
			{
				// Marking all sets the counter straight to zero and calls SetRead with an empty id
				// and true, instead of one SetRead call per row.
				m_AmountNew = 0;
				SetRead(string.Empty, true);
				foreach(DataGridViewRow row in dgvMessages.Rows)
				{
					OfflineMessage ticket = (OfflineMessage)row.Tag;
					if(ticket.New)
					{
						ticket.New = false;
						row.Cells[0].Value = RennoVo.Properties.Resources._16GIF_024_EMAIL_COLOR;
					}
				}
			}
			else
			{
				foreach(DataGridViewRow row in dgvMessages.SelectedRows)
				{
					OfflineMessage ticket = (OfflineMessage)row.Tag;
					if(ticket.New)
					{
						ticket.New = false;
						SetRead(row.Tag.ToString(), false);
						row.Cells[0].Value = RennoVo.Properties.Resources._16GIF_024_EMAIL_COLOR;
						// The counter drops only for rows that were still new, matching the one
						// SetRead call made above.
						m_AmountNew--;
					}
				}
			}
			// The status display is refreshed after either branch so it reflects the changed
			// m_AmountNew.
			RefreshStatus();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ConfirmDeleteSelected()
		{
			if(GlobalClass.Status == LogonStatus.LoggedOn)
			{
				if(MessageBox.Show(GlobalResources.Language.GetString("DeleteEntry"), GlobalResources.Language.GetString("Question"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					foreach(DataGridViewRow row in dgvMessages.SelectedRows)
					{
						OfflineMessage ticket = (OfflineMessage)row.Tag;
						DeleteEntry(ticket.Id);
					}
					// The page is rebuilt once, after every selected entry has been deleted by its
					// Id.
					Build(m_PageCurrent);
				}
			}
			else
			{
				MessageBox.Show(null, GlobalResources.Language.GetString("NotLoggedIn") + " ", GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private object GetIconOrCellValue(DataGridViewRow row, int columnIndex)
		{
			// The row must be data-bound to a DataRowView. Columns 0 and 1 get icons computed from
			// its fields, and every other column returns the cell's own value.
			DataRowView view = (DataRowView)row.DataBoundItem;
			if(columnIndex == 0)
			{
				Bitmap mailIcon;
				// Throws if "isnew" is not numeric; any value above 0 shows the new icon.
				if(Convert.ToInt32(view["isnew"].ToString()) > 0)
					mailIcon = RennoVo.Properties.Resources._16GIF_023_EMAIL_2_COLOR;
				else
					mailIcon = RennoVo.Properties.Resources._16GIF_024_EMAIL_COLOR;
				return mailIcon;
			}
			if(columnIndex == 1)
			{
				Bitmap stateIcon;
				// An "inprogress" value of "1" wins over any editor. Failing that, a non-empty
				// editor shows the OK icon, and otherwise the info icon is shown.
				if(view["inprogress"].ToString() == "1")
					stateIcon = RennoVo.Properties.Resources._16PNG_128_STATUS_COLOR;
				else if(!string.IsNullOrEmpty(view["editor"].ToString()))
					stateIcon = RennoVo.Properties.Resources._16PNG_200_OK2_COLOR;
				else
					stateIcon = RennoVo.Properties.Resources._16PNG_215_INFO_COLOR;
				return stateIcon;
			}
			return row.Cells[columnIndex].Value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ApplySortConfig()
		{
			// m_InitialSort makes the default descending sort on ColumnCreated apply only on the
			// first call.
			if(!m_InitialSort)
			{
				SortByColumn("ColumnCreated", ListSortDirection.Descending);
				m_InitialSort = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplySavedSort()
		{
			// The grid is sorted only when the saved column is ColumnCreated. Otherwise only the
			// sort glyph on ColumnCreated's header is set, and no sort takes place.
			bool isCreatedColumn = dgvMessages.Columns[GlobalClass.Config.SortColumnOne].Name == "ColumnCreated";
			if(isCreatedColumn)
			{
				dgvMessages.Sort(dgvMessages.Columns[GlobalClass.Config.SortColumnOne], (GlobalClass.Config.SortDirectionOne == 1 ? ListSortDirection.Descending : ListSortDirection.Ascending));
			} else dgvMessages.Columns["ColumnCreated"].HeaderCell.SortGlyphDirection = GlobalClass.Config.SortDirectionOne == 1 ? SortOrder.Descending : SortOrder.Ascending;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SortByColumn(string columnName, ListSortDirection direction)
		{
			if(columnName != "ColumnCreated")
			{
				// Any column other than ColumnCreated triggers a rebuild ordered by "timestart",
				// and the direction argument is ignored.
				Build(m_PageCurrent, "timestart");
			}
			else
			{
				dgvMessages.Sort(dgvMessages.Columns[columnName], direction);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetConfigValues()
		{
			// Hidden columns are left out of both arrays. Widths are stored in Columns collection
			// order, while names are stored in ascending DisplayIndex order through the
			// SortedDictionary.
			List<int> widths = new List<int>();
			SortedDictionary<int, string> order = new SortedDictionary<int, string>();
			foreach(DataGridViewColumn column in dgvMessages.Columns)
			{
				if(column.Visible)
				{
					widths.Add(column.Width);
					order.Add(column.DisplayIndex, column.Name);
				}
			}
			GlobalClass.Config.OfflineMessagesColumnWidths = widths.ToArray();

			List<string> names = new List<string>();
			foreach(string name in order.Values)
			{
				names.Add(name);
			}
			GlobalClass.Config.OfflineMessagesColumnOrder = names.ToArray();
		}

		#endregion
	}
}
