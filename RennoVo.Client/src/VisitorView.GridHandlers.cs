/*
 * Handles mouse, keyboard and context-menu input on the visitor grid. Single clicks on cells open
 * links taken from the bound Visitor, double clicks open visitor details or autosize a header
 * column, and right clicks show a row or header menu. Sorting is deferred: a header mouse-down
 * records the column and starts sortDelayTimer, and ApplySortTick sorts only if isMouseHeld has
 * been cleared by the mouse-up handler; a double click stops the timer first. selectedUserId is
 * shared: clicks and arrow keys set it, and the sort and key handlers pass it to ApplyVisibility.
 */
using RennoVo.Lib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

namespace RennoVo
{
	public partial class VisitorView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Routes a mouse press by click count, button and whether the press is on the header
        /// (RowIndex -1) or on a data row. Any exception is swallowed, so a failed lookup or launch
        /// ends the handler quietly.
        /// </summary>
        private void HandleGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Read by ApplySortTick. While this stays true, a pending header sort is dropped
                // rather than applied.
                isMouseHeld = true;

                if (e.Clicks == 1)
                {
                    // Right click on a data row: exactly one of the cancel-invitation and
                    // start-chat items is visible, chosen by whether the visitor has an active
                    // chat request.
                    if (e.Button == MouseButtons.Right && e.RowIndex != -1)
                    {
                        Visitor visitor = (Visitor) visitorGrid.Rows[e.RowIndex].DataBoundItem;
                        cancelInvitationMenuItem.Visible = visitor.ChatRequest != null && visitor.ChatRequest.Status == ChatRequestStatus.Active;
                        startChatMenuItem.Visible = visitor.ChatRequest == null || visitor.ChatRequest.Status != ChatRequestStatus.Active;
                        // e.X and e.Y are relative to the clicked cell, so they are added to the
                        // cell's on-grid location to place the menu under the pointer. For
                        // example, a cell at (120, 40) clicked at (15, 6) opens the menu at (135,
                        // 46).
                        var position = visitorGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
						selectedUserId = ((Visitor) visitorGrid.Rows[e.RowIndex].DataBoundItem).UserId;
						// Selecting the row before showing the menu matters because
						// OnRowMenuOpening and the menu item handlers read SelectedRows[0].
						visitorGrid.Rows[e.RowIndex].Selected = true;
						visitorContextMenu.Show(visitorGrid, new Point(position.X + e.X, position.Y + e.Y));
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // A right click on a header cell places the header menu relative to the
                        // column's rectangle in the same way.
                        var position = visitorGrid.GetColumnDisplayRectangle(e.ColumnIndex, true).Location;
                        headerContextMenu.Show(visitorGrid, new Point(position.X + e.X, position.Y + e.Y));
                    }
                    else if (e.RowIndex == -1)
                    {
						// A header press starts a sort only for columns after index 2, and not
						// while the cursor shows the column-resize shape, so dragging a column
						// edge does not also sort.
						if (Cursor.Current != Cursors.SizeWE && e.ColumnIndex > 2)
						{
							sortDelayTimer.Start();
							sortColumnIndex = e.ColumnIndex;
						}
                    }
                    else
                    {
						// Any left click on a data row makes that visitor the current selection
						// used later by sorting and keyboard navigation.
						selectedUserId = ((Visitor) visitorGrid.Rows[e.RowIndex].DataBoundItem).UserId;

                        // When the server masks IPs, a click on this named column opens a page
                        // under the configured Faq address instead of acting on the cell.
                        if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(273424)].Index == e.ColumnIndex && ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.MaskIP)
                        {
							SystemFunctions.OpenWebsite(Configuration.Faq + StringLookup.Strings.fOm04FZhkk6(273444));
                        }
                        else if(GlobalClass.Config.ClickableURLs)
                        {

                            // The link branches below run only when clickable URLs are enabled in
                            // the config; each one checks a specific named column, and the last
                            // one handles any other cell.
                            if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(273528)].Index == e.ColumnIndex)
                            {
								var url = ((Visitor) visitorGrid.Rows[e.RowIndex].DataBoundItem).ColumnReferrer;
                                // The referrer is opened only when it is non-empty and differs
                                // from one fixed excluded string.
                                if (!String.IsNullOrEmpty(url) && url != StringLookup.Strings.fOm04FZhkk6(273560))
                                {
                                    SystemFunctions.OpenWebsite(url);
                                }
                            }
                            else if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(273566)].Index == e.ColumnIndex)
                            {
                                // The current page is opened only when the visitor has exactly one
                                // browser, so no single page has to be chosen from several.
                                if (((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).Browsers.Count == 1)
                                {
									SystemFunctions.OpenWebsite(((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).GetFirstBrowser().GetCurrentPage().Url.AbsoluteUri);
                                }
                            }
                            else if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(273592)].Index == e.ColumnIndex)
                            {
								if (visitorGrid.Rows[e.RowIndex].Cells[StringLookup.Strings.fOm04FZhkk6(273632)].Value != null && visitorGrid.Rows[e.RowIndex].Cells[StringLookup.Strings.fOm04FZhkk6(273672)].Value.ToString() != StringLookup.Strings.fOm04FZhkk6(273712))
                                {
									// If the first browser's referrer contains the cell text,
									// compared case-insensitively, the full referrer is opened.
									// Otherwise, non-empty cell text is URL-encoded and appended
									// to a fixed prefix.
									if (!String.IsNullOrEmpty(visitorGrid.Rows[e.RowIndex].Cells[StringLookup.Strings.fOm04FZhkk6(273718)].Value.ToString()) && ((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).GetFirstBrowser().Referrer != null && ((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).GetFirstBrowser().Referrer.AbsoluteUri.ToLowerInvariant().Contains(visitorGrid.Rows[e.RowIndex].Cells[StringLookup.Strings.fOm04FZhkk6(273758)].Value.ToString().ToLowerInvariant()))
                                    {
										SystemFunctions.OpenWebsite(((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).GetFirstBrowser().Referrer.AbsoluteUri);
                                    }
                                    else if (!String.IsNullOrEmpty(visitorGrid.Rows[e.RowIndex].Cells[StringLookup.Strings.fOm04FZhkk6(273798)].Value.ToString()))
                                    {
										SystemFunctions.OpenWebsite(StringLookup.Strings.fOm04FZhkk6(273838) + HttpUtility.UrlEncode(visitorGrid.Rows[e.RowIndex].Cells[StringLookup.Strings.fOm04FZhkk6(273904)].Value.ToString()));
                                    }
                                }
                            }
                            else if (StringFunctions.IsLink(visitorGrid.Rows[e.RowIndex].Cells[visitorGrid.Columns[e.ColumnIndex].Name].Value.ToString()))
                            {
								SystemFunctions.OpenWebsite(visitorGrid.Rows[e.RowIndex].Cells[visitorGrid.Columns[e.ColumnIndex].Name].Value.ToString());
                            }
                        }
                    }
                }
                else
                {
                    // A second click on a header cancels the pending sort and fixes the column
                    // width to the width its displayed cells need, turning autosizing off for it.
                    if (e.RowIndex == -1)
                    {
						sortDelayTimer.Stop();
						visitorGrid.Columns[e.ColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						visitorGrid.Columns[e.ColumnIndex].Width = visitorGrid.Columns[e.ColumnIndex].GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, false);
					}
                    else
                    {
						// A double click on a data row opens the details view for that visitor.
						OpenVisitorDetails((Visitor) visitorGrid.Rows[e.RowIndex].DataBoundItem, true, VisitorCenterField.Details);
					}
                }

            }
            catch { }
        }

        /// <summary>
        /// Runs the sort that was deferred by a header mouse-down.
        /// </summary>
        private void ApplySortTick(object sender, EventArgs e)
        {
            // A tick can still arrive after the timer was stopped, for example by a double click,
            // so a disabled timer means there is nothing to do.
            if (!sortDelayTimer.Enabled)
                return;

            sortDelayTimer.Stop();

            // The timer is already stopped at this point, so a sort skipped because the button is
            // still down is not retried.
            if (isMouseHeld)
                return;
            DataGridViewColumn sortedColumn = visitorGrid.Columns[sortColumnIndex];
            // The column is matched to a Visitor property through its DataPropertyName. This
            // descriptor is what the list sorts by.
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(typeof(Visitor)).Find(sortedColumn.DataPropertyName, false);

 			// Picking a new column always starts in descending order. Picking the column that is
 			// already sorted flips the list's current direction.
 			if(DataBox.RegisteredVisitors.SortProperty != descriptor)
			{
				GlobalClass.Config.VisitorViewSortColumn = sortColumnIndex;
				DataBox.RegisteredVisitors.SortProperty = descriptor;
				DataBox.RegisteredVisitors.ListSortDirection = ListSortDirection.Descending;
			}
			else
				DataBox.RegisteredVisitors.ListSortDirection = (DataBox.RegisteredVisitors.ListSortDirection == ListSortDirection.Descending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
			// The direction is stored as 0 for ascending and 1 for descending.
			GlobalClass.Config.VisitorViewSortDirection = DataBox.RegisteredVisitors.ListSortDirection == ListSortDirection.Ascending ? 0 : 1;
			
			DoSort(DataBox.RegisteredVisitors.ListSortDirection);
			// -1 marks that no sort is pending.
			sortColumnIndex = -1;

		    // After reordering, the selected visitor is passed to ApplyVisibility again.
		    ApplyVisibility(selectedUserId, false);
		}

		private void OnGridMouseWheel(object sender, MouseEventArgs e)
		{
			// Scrolling with the wheel restarts hoverTimer.
			hoverTimer.Start();
		}

        private void HandleGridCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Releasing the button clears the flag that ApplySortTick checks, which allows a
                // pending sort to run.
                isMouseHeld = false;

                // A single click on a row also selects that visitor in the geo locator, when one
                // exists.
                if (e.Clicks == 1 && e.RowIndex != -1 && GlobalClass.MainWindow.Center.GeoLocator != null)
                    GlobalClass.MainWindow.Center.GeoLocator.SelectVisitor(((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).UserId,true);
            }
            catch { }
        }

		private void OpenConversationsClick(object sender, EventArgs e)
		{
			// Acts only when exactly one row is selected. It opens the conversations dialog
			// modally for that visitor's user id, with empty strings for the other ArchivedChat
			// fields.
			if(visitorGrid.SelectedRows.Count == 1)
			   new ShowConversations(new ArchivedChat(((Visitor)visitorGrid.SelectedRows[0].DataBoundItem).UserId,String.Empty,String.Empty),String.Empty).ShowDialog(this);
		}

		/// <summary>
		/// Sets the cursor using the same column rules as the single-click handler: Help over the
		/// masked-IP column, and Hand wherever a click would open something.
		/// </summary>
		private void UpdateGridCursor(object sender, DataGridViewCellMouseEventArgs e)
		{
            try
            {
                if (GlobalClass.Config.ClickableURLs && e.RowIndex > -1)
                {							
                    if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(273944)].Index == e.ColumnIndex && ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.MaskIP)
                    {
                        Cursor = Cursors.Help;
                    }
                    else if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(273964)].Index == e.ColumnIndex)
                    {
						var url = ((Visitor) visitorGrid.Rows[e.RowIndex].DataBoundItem).ColumnReferrer;
                        if (!String.IsNullOrEmpty(url) && url != StringLookup.Strings.fOm04FZhkk6(273996))
                        {
							Cursor = Cursors.Hand;
						}
                    }
                    else if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(274002)].Index == e.ColumnIndex)
                    {
                        if (((Visitor)visitorGrid.Rows[e.RowIndex].DataBoundItem).Browsers.Count == 1)
                        {
							Cursor = Cursors.Hand;
						}
                    }
                    else if (visitorGrid.Columns[StringLookup.Strings.fOm04FZhkk6(274028)].Index == e.ColumnIndex)
                    {
                        if (visitorGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && visitorGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != StringLookup.Strings.fOm04FZhkk6(274068))
                        {
							Cursor = Cursors.Hand;
						}
                    }
                    else if (StringFunctions.IsLink(visitorGrid.Rows[e.RowIndex].Cells[visitorGrid.Columns[e.ColumnIndex].Name].Value.ToString()))
                    {
                        Cursor = Cursors.Hand;
                    }
                    else
                        Cursor = Cursors.Default;
                }
                else
                    Cursor = Cursors.Default;
            }
            catch { }
		}

		private void OnGridCellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
		}
		
		/// <summary>
		/// Opens the visitor's first referrer when exactly one row is selected and a referrer
		/// exists.
		/// </summary>
		private void OpenReferrerClick(object sender, EventArgs e)
		{
            if (visitorGrid.SelectedRows.Count == 1)
            {
				string referrer = ((Visitor) visitorGrid.SelectedRows[0].DataBoundItem).GetFirstReferrer();
				if (!String.IsNullOrEmpty(referrer))
				{
                    SystemFunctions.OpenWebsite(referrer);
				}
			}
		}
		
		private void CopyReferrerClick(object sender, EventArgs e)
		{
            try
            {
                if (visitorGrid.SelectedRows.Count == 1)
                {
					string referrer = ((Visitor) visitorGrid.SelectedRows[0].DataBoundItem).GetFirstReferrer();
					if (!String.IsNullOrEmpty(referrer))
					{
						// Clipboard access can throw, so a failure is reported in a message box
						// instead of escaping the handler.
						System.Windows.Forms.Clipboard.SetText(referrer);
					}
				}
			}
            catch (Exception ex)
            {MessageBox.Show(null, ex.Message + StringLookup.Strings.fOm04FZhkk6(274074), GlobalResources.Language.GetString(StringLookup.Strings.fOm04FZhkk6(274080)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);}
		}
		
		/// <summary>
		/// Handles Up and Down itself so that moving the selection skips hidden rows. If no visible
		/// row exists in that direction, the selection stays where it is.
		/// </summary>
		private void HandleGridKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				if(visitorGrid.SelectedRows.Count == 1)
				{
					// For example, if row 3 is selected and rows 4 and 5 are hidden, row 6 becomes
					// selected and its user id becomes selectedUserId.
					int nextIndex = visitorGrid.SelectedRows[0].Index + 1;
					// The next visible row down to the last one.
					while(nextIndex < visitorGrid.Rows.Count)
					{	
						if(visitorGrid.Rows[nextIndex].Visible)
						{
							selectedUserId = ((Visitor) visitorGrid.Rows[nextIndex].DataBoundItem).UserId;
							visitorGrid.Rows[nextIndex].Selected = true;
							break;
						}
						nextIndex++;
					}
				}
			}
			else if(e.KeyCode == Keys.Up)
			{
				e.Handled = true;
				if(visitorGrid.SelectedRows.Count == 1)
				{
					int nextIndex = visitorGrid.SelectedRows[0].Index - 1;
					while(nextIndex >= 0)
					{	
						if(visitorGrid.Rows[nextIndex].Visible)
						{
							selectedUserId = ((Visitor) visitorGrid.Rows[nextIndex].DataBoundItem).UserId;
							visitorGrid.Rows[nextIndex].Selected = true;
							break;
						}		
						nextIndex--;
					}
				}
			}
            // e.Handled is true only for Up or Down. If the newly selected row is off screen,
            // ApplyVisibility is called with true for that visitor.
            if (e.Handled && visitorGrid.SelectedRows.Count == 1 && !visitorGrid.SelectedRows[0].Displayed)
			   ApplyVisibility(selectedUserId,true);
		}
		
		private void EditColumnsClick(object sender, EventArgs e)
		{
			EditColumns();
		}
		
		private void headerContextMenu_Opening(object sender, CancelEventArgs e)
		{		
			// Syncs the check mark from the stored setting each time the header menu opens.
			autoSizeColumnsMenuItem.Checked = GlobalClass.Config.VisitorViewAutoSizeColumns;
		}
		
		private void AutoSizeColumnsClick(object sender, EventArgs e)
		{
			// Stores the item's current check state as the autosize setting.
			GlobalClass.Config.VisitorViewAutoSizeColumns = autoSizeColumnsMenuItem.Checked;
		}

		/// <summary>
		/// Without permission to send invitations, only a message is shown. Otherwise every
		/// selected visitor with an active chat request has its user id queued for cancellation,
		/// and activity is set on DataBox.
		/// </summary>
		private void CancelInvitationsClick(object sender, EventArgs e)
		{
            if (!GlobalClass.CurrentUser.Permissions.SendInvitations)
                MessageBox.Show(null, GlobalResources.Language.GetString(StringLookup.Strings.fOm04FZhkk6(274098)) + StringLookup.Strings.fOm04FZhkk6(274126), GlobalResources.Language.GetString(StringLookup.Strings.fOm04FZhkk6(274134)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                foreach (DataGridViewRow row in visitorGrid.SelectedRows)
                {
                    var visitor = (Visitor)row.DataBoundItem;
                    if (visitor.ChatRequest != null && visitor.ChatRequest.Status == ChatRequestStatus.Active)
                    {
                        DataBox.PostData.CancelInvitations.Enqueue(visitor.UserId);
                        DataBox.SetActivity(true);
                    }
                }
            }
		}

		/// <summary>
		/// Reads SelectedRows[0], so it depends on a row being selected before the menu opens,
		/// which the right-click handler does.
		/// </summary>
		private void OnRowMenuOpening(object sender, CancelEventArgs e)
		{
			Visitor refVisitor = (Visitor) visitorGrid.SelectedRows[0].DataBoundItem;

            // The Tag keeps the item's original text the first time, so each opening rebuilds the
            // label from it and the archived-chat count does not pile up on the text.
            if (archivedChatsMenuItem.Tag == null)
                archivedChatsMenuItem.Tag = archivedChatsMenuItem.Text;

			startChatMenuItem.Enabled = GlobalClass.CurrentUser.IsExternal(ApplicationBaseClass.CurrentServer.RegisteredGroups);
            // Overlay chat is enabled only when the visitor has an overlay window and the current
            // user is external to the server's registered groups.
            overlayChatMenuItem.Enabled = refVisitor.HasOverlayWindow() && GlobalClass.CurrentUser.IsExternal(ApplicationBaseClass.CurrentServer.RegisteredGroups);
            archivedChatsMenuItem.Text = archivedChatsMenuItem.Tag.ToString() + StringLookup.Strings.fOm04FZhkk6(274152) + GlobalClass.MainWindow.BottomControl.Archive.GetArchivedChatCount(refVisitor.UserId) + StringLookup.Strings.fOm04FZhkk6(274160);
		}
		
		/// <summary>
		/// Starts an overlay chat with the first selected visitor.
		/// </summary>
		private void OverlayChatClick(object sender, EventArgs a)
		{
            ExternUsers.StartOverlayChat((Visitor)visitorGrid.SelectedRows[0].DataBoundItem);						
		}

        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// The designer components container is disposed only on an explicit dispose, not during
        /// finalization, and base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
	}
}
