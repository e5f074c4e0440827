/*
 * Turns the selected ticket's IP and visitor sender into a filter, lets the user edit it, and
 * queues it as a block only while logged on; Dispose frees components.
 */
using System;
using System.Windows.Forms;
using RennoVo.Lib;
using ZALVATRA.NativeApi;

namespace RennoVo
{
	public partial class Tickets : DatabaseControl
	{
		private void OnCreateFilterClick(object sender, EventArgs e)
		{
			// With no selection or several selected rows, nothing happens.
			if (dgTable.SelectedRows.Count == 1)
			{
				var ticket = GetTicketFromId(((Ticket)dgTable.SelectedRows[0].Tag).Id);
				var message = ticket.GetBaseMessage();
				// Only a visitor-typed base message yields a filter, so the user ID is the
				// visitor's.
				if (message != null && message.Type == TicketMessageType.Visitor)
				{
					var filter = new Filter {IP = dgTable.SelectedRows[0].Cells["ColIp"].Value.ToString(), UserID = message.SenderId, ActiveFilterIpAddress = true, ActiveFilterUserID = true};
					var filterEditor = new EditFilter(filter);
					if (filterEditor.ShowDialog(this) == DialogResult.OK)
					{
						if (GlobalClass.Status == LogonStatus.LoggedOn)
						{
							// Set after the dialog closes, so Block overrides whatever the editor
							// left.
							filterEditor.Filter.PostActionType = PostActionType.Block;
							DataBox.PostData.Filters.Enqueue(filterEditor.Filter);
							DataBox.SetActivity(true);
						}
						else
							MessageBox.Show(null, GlobalResources.Language.GetString("error_cannot_save_this_blocked_ip") + "\r\n", GlobalResources.Language.GetString("title_please_note"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
	}
}
