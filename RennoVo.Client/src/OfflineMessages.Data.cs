/*
 * Keeps a grid of offline messages in step with a local database table, and keeps the status strip
 * and the bottom message button in step with that grid. Server data arrives through UpdateControl.
 * WriteToDatabase flushes three in-memory buffers into the table: received messages, closed
 * editors and in-progress editors. Build then reloads a sorted page into the grid.
 * ChangeMessageStatus is static and works on message objects rather than the table. It queues
 * accepted status changes on DataBox.PostData and switches DataBox activity on.
 * UpdateStatusDisplay reads the shared counters and the m_Loading flag, which UpdateControl clears
 * before refreshing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZALVATRA.Database.OleDb;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace RennoVo
{
    public partial class OfflineMessages : DatabaseControl
    {
        /// <summary>
        /// The loading flag is cleared first, so the refresh at the end shows the position text
        /// instead of the loading notice. Messages are read from _node only when _xml is non-null,
        /// but the display is refreshed either way.
        /// </summary>
        public void UpdateControl(IXPathNavigable _xml, XmlNode _node)
        {
            m_Loading = false;
            if (_xml != null)
                ReceiveMessages(_node);
            UpdateStatusDisplay();
        }

        /// <summary>
        /// Nothing is passed to DataBox until m_Ready is set. After that, the stored last-reception
        /// value is converted to a 64-bit number and handed over.
        /// </summary>
        public override void ApplyDataControl()
        {
            base.ApplyDataControl();
            if (!m_Ready)
                return;
            DataBox.SetMessageReception(Convert.ToInt64(GetLastReception()));
        }

        /// <summary>
        /// Returns false only when there is no current server or the user is not logged on, after
        /// showing a notice. Otherwise it returns true, even when no message was accepted. A
        /// message is accepted when it moves to Closed from any other status, or to InProgress from
        /// Open. It is then changed in place, with the current user as editor, and queued.
        /// </summary>
        public static bool ChangeMessageStatus(List<OfflineMessage> _messages, TicketStatus _status)
        {
            if (ApplicationBaseClass.CurrentServer == null || GlobalClass.Status != LogonStatus.LoggedOn)
            {
                MessageBox.Show(null, GlobalResources.Language.GetString("NotLoggedIn"), GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // These flags only choose the notice shown when exactly one message was passed.
            // Rejections in a batch of several messages stay silent.
            var alreadyInProgress = false;
            var invalidServer = false;
            var alreadyClosed = false;

            foreach (var message in _messages)
            {
                // A null or empty ServerId passes this test, so such a message is treated as
                // belonging to the current server.
                if (!string.IsNullOrEmpty(message.ServerId) && message.ServerId != ApplicationBaseClass.CurrentServer.PHPConfig.ServerID)
                {
                    invalidServer = true;
                }
                else if (message.Status == TicketStatus.InProgress && _status == TicketStatus.InProgress)
                {
                    alreadyInProgress = true;
                }
                else if (_status == TicketStatus.Closed && message.Status != TicketStatus.Closed)
                {
                    message.Editor = GlobalClass.CurrentUser.Fullname;
                    message.Status = _status;
                    DataBox.PostData.AcceptedMessages.Enqueue(message);
                }
                else if (_status == TicketStatus.InProgress && message.Status == TicketStatus.Open)
                {
                    message.Editor = GlobalClass.CurrentUser.Fullname;
                    message.Status = _status;
                    DataBox.PostData.AcceptedMessages.Enqueue(message);
                }
                else
                {
                    // Every remaining case lands here. For example, closing an already closed
                    // message, or requesting InProgress for a closed one, both count as already
                    // closed.
                    alreadyClosed = true;
                }
            }

            // The count covers the whole queue, not only this call's additions, so messages still
            // waiting from earlier calls also switch activity on.
            if (DataBox.PostData.AcceptedMessages.Count > 0)
                DataBox.SetActivity(true);

            // A single message sets exactly one flag, or none if it was accepted, so at most one
            // notice appears.
            if (_messages.Count == 1 && invalidServer)
                MessageBox.Show(null, GlobalResources.Language.GetString("OMInvalidTargetServer"), GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (_messages.Count == 1 && alreadyClosed)
                MessageBox.Show(null, GlobalResources.Language.GetString("OMAlreadyClosed"), GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (_messages.Count == 1 && alreadyInProgress)
                MessageBox.Show(null, GlobalResources.Language.GetString("AlreadyInProgress"), GlobalResources.Language.GetString("Message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return true;
        }

        /// <summary>
        /// A page-only build always sorts by the timestart column.
        /// </summary>
        public override void Build(int _page)
        {
            Build(_page, "timestart");
        }

        public void Build()
        {
            // Rebuilds the page already shown, so Build below keeps the selected row.
            Build(m_PageCurrent);
        }

        public void Build(int _page, string _sort)
        {
            if (!IsConnected())
                return;

            // The sort name is joined into the SQL text, so any name other than letters, digits
            // and underscores falls back to timestart. For example, "timestart desc" contains a
            // space and is replaced.
            if (string.IsNullOrEmpty(_sort) || !Regex.IsMatch(_sort, "^[A-Za-z0-9_]+$"))
                _sort = "timestart";

            // A row is remembered only when the same page is rebuilt. Changing page gives -1, and
            // no row is restored.
            var row = m_PageCurrent == _page ? GetCurrentRow(dgvMessages) : -1;
            m_PageCurrent = _page;
            var query = string.Empty;

            try
            {
                // LastDescending equal to 1 sorts descending; any other value sorts ascending.
                query = "SELECT * FROM messages ORDER BY " + _sort + " " + (GlobalClass.Config.LastDescending == 1 ? "DESC" : "ASC");
                SetDbSize(string.Empty, string.Empty, true);
                m_DateTable = new DataTable();
                using (var reader = DbProvider.Query(query))
                    m_DateTable.Load(reader);
                // Filtered rows are removed before the table is bound, so the grid never shows
                // them.
                RemoveFiltered(m_DateTable);
                UpdateStatusDisplay();
                dgvMessages.DataSource = m_DateTable;
                // The saved sort is applied after binding, because setting DataSource gives the
                // grid a new table.
                ApplySavedSort();
            }
            catch (Exception exc)
            {
                // After an error is reported, the row restore below is still attempted.
                ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "BVKG7D3SL12");
            }

            try
            {
                // Any failure while restoring the row is ignored, leaving the grid as loaded.
                if (row != -1)
                    SetCurrentRow(dgvMessages, row);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Buffers are written in a fixed order: received messages are inserted, then closed
        /// editors are updated, then in-progress editors. A failed insert is reported for that
        /// message only and the loop goes on. Each buffer is cleared after its loop, including any
        /// entries that failed.
        /// </summary>
        public override void WriteToDatabase()
        {
            if (!IsConnected())
                return;

            var sql = string.Empty;
            List<DbParameter> parameters = null;

            try
            {
                try
                {
                    foreach (var ticket in receivedMessages)
                    {
                        try
                        {
                            if (ticket == null)
                                continue;

                            // The question marks are matched to the parameters by position, so the
                            // Add calls below must follow the column list exactly. The two markers
                            // are replaced with any custom columns.
                            sql = "INSERT INTO " + m_MainTable + " (id,userid,email,company,fullname,server,groupname,timestart,mailtext,isnew,editor,servername,serverid,inprogress,ip<!--customFields-->) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?<!--customValues-->);";
                            parameters = new List<DbParameter>();
                            parameters.Add(OleDbProvider.CreateParameter("id", ticket.Id));
                            parameters.Add(OleDbProvider.CreateParameter("userid", ticket.Creator.SystemId));
                            parameters.Add(OleDbProvider.CreateParameter("email", !string.IsNullOrEmpty(ticket.Creator.Email) ? ticket.Creator.Email : string.Empty));
                            parameters.Add(OleDbProvider.CreateParameter("company", !string.IsNullOrEmpty(ticket.Creator.Company) ? ticket.Creator.Company : string.Empty));
                            parameters.Add(OleDbProvider.CreateParameter("fullname", !string.IsNullOrEmpty(ticket.Creator.Fullname) ? ticket.Creator.Fullname : string.Empty));
                            parameters.Add(OleDbProvider.CreateParameter("server", ApplicationBaseClass.CurrentServer.Id));
                            // CutString turns a null group into an empty string and cuts longer
                            // names to 50 characters.
                            parameters.Add(OleDbProvider.CreateParameter("groupname", CutString(ticket.ColumnGroup, 0, 50)));
                            // The start time is stored as a tick count, a 64-bit number.
                            parameters.Add(OleDbProvider.CreateParameter("timestart", ticket.Created.BaseTime.Ticks));
                            parameters.Add(OleDbProvider.CreateParameter("comment", CutString(ticket.MailText, 0, m_FieldLengthText)));
                            // New rows start marked new, with an empty editor and not in progress.
                            parameters.Add(OleDbProvider.CreateParameter("isnew", 1));
                            parameters.Add(OleDbProvider.CreateParameter("editor", ""));
                            parameters.Add(OleDbProvider.CreateParameter("servername", ApplicationBaseClass.CurrentServer.Id));
                            parameters.Add(OleDbProvider.CreateParameter("serverid", ApplicationBaseClass.CurrentServer.PHPConfig.ServerID));
                            parameters.Add(OleDbProvider.CreateParameter("inprogress", "0"));
                            // The visitor IP is kept only when SaveVisitorIp is enabled; otherwise
                            // an empty string is stored.
                            parameters.Add(OleDbProvider.CreateParameter("ip", GlobalClass.Config.SaveVisitorIp ? ticket.Creator.Ip : string.Empty));

                            if (string.IsNullOrEmpty(sql))
                                continue;

                            var fields = "";
                            var values = "";
                            // The column name is the configured name, lowercased and cut to 10
                            // characters; for example, "PhoneNumber1" becomes "phonenumbe". A
                            // field is added only when the ticket has a non-empty value and the
                            // column is listed in m_AddedCustomFields. Its value is cut to 254
                            // characters, and the field and its placeholder are appended together
                            // to keep positions aligned.
                            foreach (var key in ApplicationBaseClass.CurrentServer.PHPConfig.CustomFields.Keys)
                            {
                                var name = CutString(ApplicationBaseClass.CurrentServer.PHPConfig.CustomFields[key].ToLower(), 0, 10);
                                if (string.IsNullOrEmpty(ticket.CustomFields[key]) || !m_AddedCustomFields.Contains(name))
                                    continue;
                                fields = fields + "," + name;
                                values = values + ",?";
                                parameters.Add(OleDbProvider.CreateParameter(name, CutString(ticket.CustomFields[key], 0, 254)));
                            }
                            // When no custom field qualifies, both markers become empty and the
                            // fixed 15 columns remain.
                            sql = sql.Replace("<!--customFields-->", fields);
                            sql = sql.Replace("<!--customValues-->", values);
                            DbProvider.Query(sql, parameters);
                        }
                        catch (Exception exc)
                        {
                            ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "4GHZ:D");
                        }
                    }
                    receivedMessages.Clear();

                    try
                    {
                        // Editor names are cut to 128 characters before the update; inprogress is
                        // reset to 0 for entries in closedEditors.
                        foreach (var id in closedEditors.Keys)
                        {
                            if (closedEditors[id].Length > 128)
                                closedEditors[id] = closedEditors[id].Substring(0, 128);
                            sql = "UPDATE " + m_MainTable + " SET editor=?,inprogress=0 WHERE id=?;";
                            parameters = new List<DbParameter>();
                            parameters.Add(OleDbProvider.CreateParameter("editor", closedEditors[id]));
                            parameters.Add(OleDbProvider.CreateParameter("id", id));
                            DbProvider.NQuery(sql, parameters);
                        }
                        closedEditors.Clear();

                        // These mark the ticket as in progress (inprogress=1); the closed ones are
                        // processed first, so an id present in both ends up in progress.
                        foreach (var id in inProgressEditors.Keys)
                        {
                            if (inProgressEditors[id].Length > 128)
                                inProgressEditors[id] = inProgressEditors[id].Substring(0, 128);
                            sql = "UPDATE " + m_MainTable + " SET editor=?,inprogress=1 WHERE id=?;";
                            parameters = new List<DbParameter>();
                            parameters.Add(OleDbProvider.CreateParameter("editor", inProgressEditors[id]));
                            parameters.Add(OleDbProvider.CreateParameter("id", id));
                            DbProvider.NQuery(sql, parameters);
                        }
                        inProgressEditors.Clear();
                    }
                    catch (Exception exc)
                    {
                        // The connection state is added to the report to show whether the
                        // connection was still open.
                        ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "WriteToDatabase " + DbProvider.Connection.State.ToString());
                    }
                }
                catch (Exception exc)
                {
                    // Failures reaching this outer handler are reported only in debug mode.
                    if (GlobalClass.Debug)
                        ErrorHandles.HandleSystemError(exc, true, true, "");
                }
            }
            finally
            {
                // The last-reception mark is saved only once the received buffer is empty. If
                // processing stops before the Clear above, the old mark is kept while unsaved
                // messages remain.
                if (receivedMessages.Count == 0 && ApplicationBaseClass.CurrentServer != null)
                    SetLastReception(DataBox.LastReception);
            }
        }

        public override void CloseDatabase(bool _hide)
        {
            // Custom columns are removed before the base close. After the reset, Build(0) returns
            // without querying whenever IsConnected reports no connection.
            RemoveCustomColumns();
            base.CloseDatabase(_hide);
            ResetControl();
            Build(0);
        }

        public override void ResetControl()
        {
            base.ResetControl();
            // Unbinding the grid before the refresh makes the status text reflect the cleared
            // state.
            dgvMessages.DataSource = null;
            UpdateStatusDisplay();
        }

        private void UpdateStatusDisplay()
        {
            var messageButton = GlobalClass.MainWindow.BottomControl.MessageButton;
            // With new messages the count is appended in parentheses and the font is bold; for
            // example, 3 new messages give "(3)". With zero, the plain label and regular font are
            // used.
            messageButton.Text = m_AmountNew == 0 ? GlobalResources.Language.GetString("OfflineMessages") : string.Concat(GlobalResources.Language.GetString("OfflineMessages"), " (", m_AmountNew.ToString(), ")");
            messageButton.Font = m_AmountNew > 0 ? new Font(messageButton.Font.FontFamily, messageButton.Font.Size, FontStyle.Bold) : new Font(messageButton.Font.FontFamily, messageButton.Font.Size, FontStyle.Regular);

            // Without a current server, permission is assumed. The no-permission notice therefore
            // appears only while a server is set and the user's permission is None.
            var hasPermission = ApplicationBaseClass.CurrentServer == null || GlobalClass.CurrentUser.MessagePermission != PermissionResult.None;
            if (!hasPermission)
            {
                tslInfo.Text = " " + GlobalResources.Language.GetString("TicketsNoPermission");
                return;
            }

            if (m_Loading)
            {
                // Reached only when there is no server; a user without permission then keeps the
                // previous text.
                if (GlobalClass.CurrentUser.MessagePermission == PermissionResult.None)
                    return;
                tslInfo.Text = " " + GlobalResources.Language.GetString("Loading");
                tslInfo.Font = new Font(tslInfo.Font.FontFamily, tslInfo.Font.Size, FontStyle.Bold);
                return;
            }

            tslInfo.Font = new Font(tslInfo.Font.FontFamily, tslInfo.Font.Size, FontStyle.Regular);
            // The localized template is filled with the current page, the page count, the total
            // and the new count.
            tslInfo.Text = " " + GlobalResources.Language.GetString("PositionDBControl")
                .Replace("<!--cpage-->", m_PageCurrent.ToString())
                .Replace("<!--mpage-->", m_PageAmount.ToString())
                .Replace("<!--amountCrit-->", m_AmountAll.ToString())
                .Replace("<!--amount-->", m_AmountAll.ToString())
                .Replace("<!--new-->", m_AmountNew.ToString());
        }

        /// <summary>
        /// Returns an empty string for null input or a start at or beyond the end; otherwise it
        /// returns at most _length characters. For example, ("abcdef", 0, 4) gives "abcd", ("ab",
        /// 0, 50) gives "ab" and ("ab", 5, 3) gives "".
        /// </summary>
        private static string CutString(string _value, int _start, int _length)
        {
            if (_value == null || _value.Length <= _start)
                return string.Empty;
            return _value.Substring(_start, Math.Min(_length, _value.Length - _start));
        }
    }
}
