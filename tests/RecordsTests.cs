using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZALVATRA.Database.OleDb;

namespace RennoVo.Tests
{
    /// <summary>
    /// The operator client against the server stand-in: offline messages, the
    /// chat archive, tickets and blocking a sender, ratings. A website's tracking calls (as curl
    /// makes them) feed the stand-in; the client, logged on through its logon dialog, gets them
    /// with its polls.
    /// </summary>
    [Collection("Client UI")]
    public class RecordsTests : IClassFixture<ClientFixture>, IDisposable
    {
        private readonly ClientFixture client;
        private readonly LogonTests logon;

        public RecordsTests(ClientFixture _fixture)
        {
            client = _fixture;
            logon = new LogonTests(_fixture);
        }

        public void Dispose()
        {
            // The searches a test typed are cleared for the next.
            client.Ui(() =>
            {
                Member<ToolStripTextBox>(client.Form.BottomControl.Archive, "searchTextBox").Text = string.Empty;
                Member<ToolStripTextBox>(client.Form.BottomControl.Ratings, "tstbSearch").Text = string.Empty;
            });
            logon.Dispose();
        }

        #region Helpers
        /// <summary>A website's tracking call; the id of the record it made.</summary>
        private static string Track(string _query, string _record)
        {
            return Regex.Match(VisitorTests.Track(_query), "\"" + _record + "\":\"?([^\",}]*)").Groups[1].Value;
        }

        private void LogOn()
        {
            LogonTests.Logoff(LogonTests.SharedUri, "client_records", "records-pass");
            Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_records", "records-pass"));
        }

        private static T Member<T>(object _owner, string _name)
        {
            return (T)_owner.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_owner);
        }

        private static void Call(object _owner, string _name, params object[] _arguments)
        {
            _owner.GetType().GetMethod(_name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_owner, _arguments);
        }

        private static DataGridViewCellMouseEventArgs DoubleClick(int _row)
        {
            return new DataGridViewCellMouseEventArgs(2, _row, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        /// <summary>
        /// A right click of a grid's cell (row -1: its column header) as Mono hands a click on:
        /// mouse down, click, up.
        /// </summary>
        private static void RightClick(DataGridView _grid, int _column, int _row)
        {
            System.Drawing.Rectangle cell = _grid.GetCellDisplayRectangle(_column, _row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                typeof(DataGridView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(_grid, new object[] { click });
        }

        /// <summary>A chat a visitor asked for (with the tracking call's extra fields) and left: the id of the archived chat.</summary>
        private static string FinishedChat(string _visitor, string _fields)
        {
            string id = Track("vid=" + _visitor + "&bid=" + _visitor + "&url=http://shop.example/&chat=1&name=Cara&question=Hello" + _fields, "id");
            Track("vid=" + _visitor + "&bid=" + _visitor + "&leave=1", "vid");
            return id;
        }

        /// <summary>Answers the message box the client shows with its first button (OK).</summary>
        private void AnswerMessageBox()
        {
            Form box = null;
            Assert.True(client.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Visible)) != null, 10), "no message box");
            client.Ui(() => box.Controls.OfType<Button>().First().PerformClick());
        }

        /// <summary>The stand-in's offline message as another operator's poll gets it.</summary>
        private static XmlNode MessageAtServer(string _id)
        {
            LogonTests.Post(LogonTests.SharedUri, new ServerPostConnection("client_watch", "watch-pass", "5.2.0.0", ServerAction.Logon));
            ServerPostConnection poll = new ServerPostConnection("client_watch", "watch-pass", ServerAction.Listen);
            poll.PostValues.Add(ServerPostConnection.PostIndexMessagesEndTime, "0");
            return LogonTests.Post(LogonTests.SharedUri, poll).Xml.SelectSingleNode("/response/offlinemessages/val[@i='" + Base64.Encode(_id) + "']");
        }

        /// <summary>The number of block filters the stand-in holds for a visitor id (read from its database).</summary>
        private static int BlocksAtServer(string _userId)
        {
            return int.Parse(ClientSettingsTests.Php("-r \"require 'lib.php'; echo count(rv_query(rv_db(), 'SELECT id FROM ' . rv_table('filters') . ' WHERE user_id = ? AND action = ?', array(\\$argv[1], 'Block')));\" " + _userId).Trim());
        }
        #endregion

        [Fact]
        public void OfflineMessagesArriveAreOpenedReadClosedAndDeleted()
        {
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            string first = Track("vid=om" + mark + "&offline=1&message=First+" + mark + "&name=Ann&email=ann@example.org", "message");
            string second = Track("vid=om" + mark + "&offline=1&message=Second+" + mark + "&name=Bob", "message");
            LogOn();
            OfflineMessages list = client.Ui(() => client.Form.BottomControl.Messages);
            DataGridView grid = Member<DataGridView>(list, "dgvMessages");
            Func<string, DataGridViewRow> row = id => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag != null && r.Tag.ToString() == id);
            Assert.True(client.WaitFor(() => row(first) != null && row(second) != null, 20), "messages not listed");
            // Stored in the local store, shown as new.
            Assert.Equal(1L, client.Ui(() => { using (DbDataReader r = list.DbProvider.Query("SELECT COUNT(*) FROM messages WHERE id=?", new[] { OleDbProvider.CreateParameter("id", first) })) { r.Read(); return r.GetInt64(0); } }));
            Assert.True(client.Ui(() => ((OfflineMessage)row(first).Tag).New && client.Form.BottomControl.MessageButton.Font.Bold));

            // Opened by a double-click, marked read.
            client.Ui(() => { grid.ClearSelection(); row(first).Selected = true; Call(list, "dgvMessages_CellMouseDoubleClick", grid, DoubleClick(row(first).Index)); });
            MessageViewer viewer = client.Ui(() => Application.OpenForms.OfType<MessageViewer>().First(f => f.Visible));
            Assert.Equal("First " + mark, client.Ui(() => Member<TextBox>(viewer, "tbComment").Text));
            client.Ui(() => Member<ToolStripMenuItem>(list, "tsmiContextMarkRead").PerformClick());
            Assert.False(client.Ui(() => ((OfflineMessage)row(first).Tag).New));

            // Reply by mail: with no mail program here the address is told and the client runs on.
            MessageBoxAnswerer answerer = client.Ui(() => new MessageBoxAnswerer(DialogResult.OK));
            client.Form.BeginInvoke(new MethodInvoker(() => Member<Button>(viewer, "btEmail").PerformClick()));
            Assert.True(client.WaitFor(() => answerer.Texts.Count > 0, 10), "reply not told");
            client.Ui(() => answerer.Dispose());
            Assert.StartsWith("mailto:ann@example.org?subject=", answerer.Texts[0]);

            // Closed in the viewer: the stand-in records it, and the poll brings it to the store.
            client.Ui(() => Member<Button>(viewer, "btAccept").PerformClick());
            XmlNode atServer = null;
            DateTime end = DateTime.Now.AddSeconds(20);
            while ((atServer = MessageAtServer(first)) != null && Base64.Decode(atServer.Attributes["st"].InnerText) != "2" && DateTime.Now < end)
                System.Threading.Thread.Sleep(300);
            Assert.Equal("2", Base64.Decode(atServer.Attributes["st"].InnerText));
            Assert.Equal("ClientRecords", Base64.Decode(atServer.Attributes["ed"].InnerText));
            Assert.True(client.WaitFor(() => { using (DbDataReader r = list.DbProvider.Query("SELECT editor FROM messages WHERE id=?", new[] { OleDbProvider.CreateParameter("id", first) })) return r.Read() && r.GetString(0) == "ClientRecords"; }, 20), "not closed in the store");
            client.Ui(() => viewer.Close());

            // Deleted after the question.
            client.Ui(() => { grid.ClearSelection(); row(second).Selected = true; });
            client.Form.BeginInvoke(new MethodInvoker(() => Member<ToolStripMenuItem>(list, "tsmiDelete").PerformClick()));
            AnswerMessageBox();
            Assert.True(client.WaitFor(() => row(second) == null && row(first) != null, 10), "not deleted");
            // A message that arrives later is listed; the deleted one stays deleted.
            string third = Track("vid=om" + mark + "&offline=1&message=Third+" + mark + "&name=Cem", "message");
            Assert.True(client.WaitFor(() => row(third) != null, 20), "later message not listed");
            Assert.Null(client.Ui(() => row(second)));
        }

        [Fact]
        public void OfflineMessageLeftAfterAChatReachesTheList()
        {
            string v = "oc" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "&url=http://shop.example/", systemId = v + "~" + v;
            LogOn();
            Track(page + "&chat=1&name=Olga&question=Hello", "id");
            var chats = client.Ui(() => client.Form.BottomControl.Chats);
            DataGridView chatGrid = Member<DataGridView>(chats, "dgvChatList");
            Assert.True(client.WaitFor(() => chatGrid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Tag == systemId), 20), "chat request not listed");
            client.Ui(() =>
            {
                chatGrid.ClearSelection();
                chatGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Tag == systemId).Selected = true;
                Member<ToolStripMenuItem>(chats, "tsmiJoin").PerformClick();
            });
            Track(page + "&message=Later", "vid");
            Assert.True(client.WaitFor(() => DataBox.RegisteredChatControls[systemId].HTML.Contains("Later"), 20), "visitor's message not shown");
            // The post's time (milliseconds) stays the chat's; the offline messages' end time is in seconds.
            Assert.True(client.Ui(() => DataBox.PostsEndTime > Timestamp.Now() * 1000L - 60000 && (ServerHashcodes.MessagesEndTime.Length == 0 || long.Parse(ServerHashcodes.MessagesEndTime) <= Timestamp.Now())));

            Track(page + "&leave=1", "vid");
            string message = Track("vid=" + v + "&offline=1&message=After+the+chat&name=Olga", "message");
            DataGridView messages = Member<DataGridView>(client.Form.BottomControl.Messages, "dgvMessages");
            Assert.True(client.WaitFor(() => messages.Rows.Cast<DataGridViewRow>().Any(r => r.Tag != null && r.Tag.ToString() == message), 20), "message after the chat not listed");
        }

        [Fact]
        public void FinishedChatsAreArchivedListedFoundBySearchAndOpenedAsTheirTranscript()
        {
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] visitors = { "ar" + mark, "as" + mark };
            List<string> chats = visitors.Select(v =>
            {
                string id = Track("vid=" + v + "&bid=" + v + "&url=http://shop.example/&chat=1&name=Cara&question=Where+is+parcel" + v, "id");
                Track("vid=" + v + "&bid=" + v + "&leave=1", "vid");
                return id;
            }).ToList();
            LogOn();
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            TextBox search = client.Ui(() => Member<ToolStripTextBox>(archive, "searchTextBox").TextBox);
            DataGridView grid = Member<DataGridView>(archive, "archiveGrid");
            Func<List<string>> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(((System.Data.DataRowView)r.DataBoundItem)["ChatId"])).ToList();
            Assert.True(client.WaitFor(() => { archive.RefreshBuild(); return chats.All(shown().Contains); }, 20), "chats not archived");
            Assert.Equal(1, client.Ui(() => archive.GetArchivedChatCount(visitors[0])));
            // The designer's columns, the start as a date; no column of the transcript or of Unix times.
            Assert.Equal(30, client.Ui(() => grid.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible && c.Width > 5 && c.HeaderText.Length > 0)));
            Assert.True(client.Ui(() => { DateTime date; return DateTime.TryParse(Convert.ToString(grid.Rows[0].Cells[Member<DataGridViewColumn>(archive, "createdColumn").Index].FormattedValue), out date); }));

            // The search boxes of the archive, ratings and tickets are laid out wide enough to type
            // in; a word of one chat's text finds it alone, one that matches nothing shows nothing.
            Assert.All(client.Ui(() => new[] { Member<ToolStripTextBox>(archive, "searchTextBox"), Member<ToolStripTextBox>(client.Form.BottomControl.Ratings, "tstbSearch"), Member<ToolStripTextBox>(client.Form.BottomControl.Tickets, "m_TextBoxSearch") }.Select(b => b.GetPreferredSize(System.Drawing.Size.Empty).Width).ToList()), w => Assert.True(w >= 100));
            client.Ui(() => search.Text = "parcel" + visitors[0]);
            Assert.True(client.WaitFor(() => shown().SequenceEqual(new[] { chats[0] }), 10), "not found by search");
            client.Ui(() => search.Text = "nothing" + mark);
            Assert.True(client.WaitFor(() => shown().Count == 0, 10), "search not applied");

            // A double-click opens the chat's transcript, its HTML handed over as the document,
            // titled with the chat.
            client.Ui(() => search.Text = chats[1]);
            Assert.True(client.WaitFor(() => shown().SequenceEqual(new[] { chats[1] }), 10), "chat not found by its id");
            client.Ui(() => { grid.Rows[0].Selected = true; Call(archive, "ArchiveGrid_CellMouseUp", grid, DoubleClick(0)); });
            BrowserWindow transcript = client.Ui(() => Application.OpenForms.OfType<BrowserWindow>().First(f => f.Visible));
            Assert.Equal(chats[1], client.Ui(() => transcript.Text));
            Assert.Equal(ContentType.Html, Member<ContentType>(transcript, "m_Type"));
            Assert.Contains("parcel" + visitors[1], Member<string>(transcript, "m_Content"));
            client.Ui(() => transcript.Close());
        }

        [Fact]
        public void ArchiveRowMenuOpensOnEachRightClickAndItsDeleteRemovesTheChatFromListAndStore()
        {
            string chat = FinishedChat("rm" + Guid.NewGuid().ToString("N").Substring(0, 8), "");
            LogOn();
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            DataGridView grid = Member<DataGridView>(archive, "archiveGrid");
            ContextMenuStrip menu = Member<ContextMenuStrip>(archive, "rowContextMenu");
            Assert.True(client.WaitFor(() => { archive.ShowMatchingChats(chat); return grid.Rows.Count == 1; }, 20), "chat not archived");
            // Each right click of the row selects it and opens its menu (a cell clicked again is
            // not edited); the items shown have their texts.
            for (int i = 0; i < 2; i++)
            {
                client.Ui(() => { menu.Close(); RightClick(grid, 3, 0); });
                Assert.True(client.Ui(() => menu.Visible && grid.Rows[0].Selected && !grid.IsCurrentCellInEditMode), "row menu not opened");
            }
            Assert.All(client.Ui(() => menu.Items.OfType<ToolStripMenuItem>().Where(m => m.Available).Select(m => m.Text).ToList()), t => Assert.NotEmpty(t));

            client.Ui(() => Member<ToolStripMenuItem>(archive, "deleteMenuItem").PerformClick());
            Assert.Equal(0, client.Ui(() => grid.Rows.Count));
            Func<string, long> stored = _chat => client.Ui(() => { using (DbDataReader r = archive.DbProvider.Query("SELECT COUNT(*) FROM Chats WHERE ChatId=?", new[] { OleDbProvider.CreateParameter("chatid", _chat) })) { r.Read(); return r.GetInt64(0); } });
            Assert.Equal(0L, stored(chat));
            // A chat archived later reaches the store, and the deleted one stays away.
            string later = FinishedChat("rm" + Guid.NewGuid().ToString("N").Substring(0, 8), "");
            Assert.True(client.WaitFor(() => stored(later) == 1, 20), "later chat not archived");
            Assert.Equal(0L, stored(chat));
        }

        [Fact]
        public void ArchiveHeaderMenuPutsMovedColumnsBackInTheirOrderAndHiddenOnesStayHidden()
        {
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            DataGridView grid = Member<DataGridView>(archive, "archiveGrid");
            ContextMenuStrip menu = Member<ContextMenuStrip>(archive, "headerContextMenu");
            Func<string> shown = () => string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Index));
            string designed = client.Ui(() => { client.Form.BottomControl.ShowArchive(); return shown(); });
            // A column moved (as dragging its header does), then the header's menu.
            client.Ui(() => grid.Columns[1].DisplayIndex = 5);
            Assert.NotEqual(designed, client.Ui(shown));
            client.Ui(() => RightClick(grid, 3, -1));
            Assert.True(client.Ui(() => menu.Visible), "header menu not opened");
            client.Ui(() => Member<ToolStripMenuItem>(archive, "resetColumnsMenuItem").PerformClick());
            Assert.Equal(designed, client.Ui(shown));
        }

        [Fact]
        public void AddressesAndPrintingNoProgramTakesAreToldAndTheClientRunsOn()
        {
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            string chat = FinishedChat("rt" + mark, "&phone=%2B4930123456");
            string message = Track("vid=rt" + mark + "&offline=1&message=Call+me&name=Ann&email=ann" + mark + "@example.org", "message");
            LogOn();
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            DataGridView grid = Member<DataGridView>(archive, "archiveGrid");
            Assert.True(client.WaitFor(() => { archive.ShowMatchingChats(chat); return grid.Rows.Count == 1; }, 20), "chat not archived");
            OfflineMessages list = client.Ui(() => client.Form.BottomControl.Messages);
            DataGridView messages = Member<DataGridView>(list, "dgvMessages");
            Func<DataGridViewRow> row = () => messages.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag != null && r.Tag.ToString() == message);
            Assert.True(client.WaitFor(() => row() != null, 20), "message not listed");
            client.Ui(() => { RightClick(grid, 3, 0); messages.ClearSelection(); row().Selected = true; GlobalClass.Config.MailSignature = "Regards " + mark; });

            // Call back, forward and print from the archive's row menu, reply from the offline
            // messages' row menu: each is told in a message box (no printer is installed here).
            MessageBoxAnswerer answerer = client.Ui(() => new MessageBoxAnswerer(DialogResult.OK));
            string[] items = { "callBackMenuItem", "forwardMenuItem", "tsmiContextReply", "printMenuItem" };
            for (int i = 0; i < items.Length; i++)
            {
                ToolStripMenuItem item = Member<ToolStripMenuItem>(i == 2 ? (object)list : archive, items[i]);
                client.Form.BeginInvoke(new MethodInvoker(() => item.PerformClick()));
                Form print = null;
                if (i == 3)
                {
                    Assert.True(client.WaitFor(() => (print = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible)) != null, 10), "no print dialog");
                    client.Ui(() => ((Button)print.AcceptButton).PerformClick());
                }
                Assert.True(client.WaitFor(() => answerer.Texts.Count > i, 10), items[i] + " not told");
            }
            client.Ui(() => { answerer.Dispose(); GlobalClass.Config.MailSignature = string.Empty; });
            Assert.StartsWith("tel:+4930123456" + Environment.NewLine, answerer.Texts[0]);
            Assert.StartsWith("mailto:?subject=", answerer.Texts[1]);
            Assert.Contains("Hello", answerer.Texts[1]);
            Assert.StartsWith("mailto:ann" + mark + "@example.org?subject=", answerer.Texts[2]);
            Assert.Contains("Regards%20" + mark, answerer.Texts[2]);
            Assert.Contains("printer", answerer.Texts[3]);
        }

        [Fact]
        public void RatingShowsOpensShowsItsChatAndMakesATicketWhoseSenderIsBlocked()
        {
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            string visitor = "ra" + mark;
            string chat = Track("vid=" + visitor + "&bid=" + visitor + "&url=http://shop.example/&chat=1&name=Dan&question=Thanks", "id");
            Track("vid=" + visitor + "&bid=" + visitor + "&leave=1", "vid");
            Track("vid=" + visitor + "&rating=4&comment=Fine&name=Dan" + mark + "&chatid=" + chat, "rating");
            Track("vid=" + visitor + "&rating=2&comment=Slow&name=Eda" + mark, "rating");
            LogOn();
            Feedbacks ratings = client.Ui(() => client.Form.BottomControl.Ratings);
            DataGridView grid = Member<DataGridView>(ratings, "dgvFeedbacks");
            Func<string, DataGridViewRow> named = n => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((Feedback)r.Tag).m_User.Fullname == n + mark);
            Func<DataGridViewRow> row = () => named("Dan");
            Assert.True(client.WaitFor(() => row() != null && named("Eda") != null, 20), "ratings not listed");
            // A column for each criterion of the site configuration: the rating's stars, the comment.
            Assert.Equal("Rating Comment", client.Ui(() => grid.Columns["Columnrating"].HeaderText + " " + grid.Columns["Columncomment"].HeaderText));
            Assert.Equal("Fine Slow", client.Ui(() => row().Cells["Columncomment"].Value + " " + named("Eda").Cells["Columncomment"].Value));
            Assert.IsAssignableFrom<System.Drawing.Image>(client.Ui(() => row().Cells["Columnrating"].Value));

            // Opened by a double-click, its criteria under their titles; its related chat shows in the archive.
            client.Ui(() => Call(ratings, "dgvRatings_CellMouseDown", grid, DoubleClick(row().Index)));
            FeedbackViewer viewer = client.Ui(() => Application.OpenForms.OfType<FeedbackViewer>().First(f => f.Visible));
            List<string> lines = client.Ui(() => Member<DataGridView>(viewer, "dgvFeedback").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + (r.Cells[1].Value is System.Drawing.Image ? "stars" : r.Cells[1].Value)).ToList());
            Assert.Contains("Comment=Fine", lines);
            Assert.Contains("Rating=stars", lines);
            Assert.Contains(lines, l => l.EndsWith("=Dan" + mark));
            // Titled, its buttons side by side inside the window.
            Button[] buttons = new[] { "btShowRelatedChats", "btShowRelatedTickets", "btCreateTicket", "btClose" }.Select(n => Member<Button>(viewer, n)).ToArray();
            Assert.True(client.Ui(() => viewer.Text.Length > 0 && buttons.All(b => b.Text.Length > 0 && viewer.ClientRectangle.Contains(b.Bounds) && buttons.All(o => o == b || !o.Bounds.IntersectsWith(b.Bounds)))));
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            Assert.True(client.WaitFor(() => { Member<Button>(viewer, "btShowRelatedChats").PerformClick(); return archive.Visible && Member<DataGridView>(archive, "archiveGrid").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(((System.Data.DataRowView)r.DataBoundItem)["ChatId"])).SequenceEqual(new[] { chat }); }, 20), "related chat not shown");

            // A ticket from the rating, shown in the tickets list.
            client.Ui(() => Member<Button>(viewer, "btCreateTicket").PerformClick());
            Tickets tickets = client.Ui(() => client.Form.BottomControl.Tickets);
            DataGridView ticketGrid = Member<DataGridView>(tickets, "dgTable");
            Assert.True(client.Ui(() => tickets.Visible && ticketGrid.SelectedRows.Count == 1 && ((Ticket)ticketGrid.SelectedRows[0].Tag).ColName == "Dan" + mark));
            client.Ui(() => viewer.Close());

            // Its sender blocked from the row's menu: the filter dialog's OK queues the block, the
            // stand-in keeps it.
            client.Form.BeginInvoke(new MethodInvoker(() => { ticketGrid.ContextMenuStrip.Show(ticketGrid, 5, 5); ticketGrid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i == Member<ToolStripMenuItem>(tickets, "miMarker") && i.Enabled).PerformClick(); }));
            EditFilter edit = null;
            Assert.True(client.WaitFor(() => (edit = Application.OpenForms.OfType<EditFilter>().FirstOrDefault(f => f.Visible)) != null, 10), "no filter dialog");
            client.Ui(() => edit.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
            DateTime end = DateTime.Now.AddSeconds(20);
            while (BlocksAtServer(visitor) == 0 && DateTime.Now < end)
                System.Threading.Thread.Sleep(300);
            Assert.Equal(1, BlocksAtServer(visitor));
        }

        private static OfflineMessage Message(string _id, string _serverId, TicketStatus _status)
        {
            OfflineMessage message = new OfflineMessage();
            message.Id = _id;
            message.ServerId = _serverId;
            message.Status = _status;
            return message;
        }

        [Fact]
        public void MessageStatusChangesOnlyWhatItMayAndRepeatedStatusRecordsAreTakenOnce()
        {
            // Logged off: nothing changes, the operator is told.
            bool changed = true;
            client.Form.BeginInvoke(new MethodInvoker(() => changed = OfflineMessages.ChangeMessageStatus(new List<OfflineMessage> { Message("m0", "", TicketStatus.Open) }, TicketStatus.Closed)));
            AnswerMessageBox();
            Assert.True(client.WaitFor(() => !changed, 5));

            LogOn();
            string server = client.Ui(() => ApplicationBaseClass.CurrentServer.PHPConfig.ServerID);
            List<OfflineMessage> closing = new List<OfflineMessage> { Message("m1", "", TicketStatus.Open), Message("m2", server, TicketStatus.Closed), Message("m3", "elsewhere", TicketStatus.Open) };
            Assert.True(client.Ui(() => OfflineMessages.ChangeMessageStatus(closing, TicketStatus.Closed)));
            Assert.Equal("Closed,Closed,Open", string.Join(",", closing.Select(m => m.Status)));
            Assert.Equal(new[] { "ClientRecords", "", "" }, closing.Select(m => m.Editor));
            List<OfflineMessage> taking = new List<OfflineMessage> { Message("m4", server, TicketStatus.InProgress), Message("m5", server, TicketStatus.Open) };
            Assert.True(client.Ui(() => OfflineMessages.ChangeMessageStatus(taking, TicketStatus.InProgress)));
            Assert.Equal(new[] { "", "ClientRecords" }, taking.Select(m => m.Editor));

            // A status record repeated in one answer is taken once.
            string id = Guid.NewGuid().ToString("N");
            string now = Timestamp.Now().ToString();
            XmlDocument answer = new XmlDocument();
            answer.LoadXml("<response><offlinemessages><val i='" + Base64.Encode(id) + "' ct='" + Base64.Encode(now) + "' n='" + Base64.Encode("Eve") + "'>" + Base64.Encode("Hi") + "</val>"
                + "<status id='" + Base64.Encode(id) + "' st='" + Base64.Encode("1") + "' ed='" + Base64.Encode("Op") + "' ti='" + Base64.Encode(now) + "'/>"
                + "<status id='" + Base64.Encode(id) + "' st='" + Base64.Encode("1") + "' ed='" + Base64.Encode("Op") + "' ti='" + Base64.Encode(now) + "'/></offlinemessages></response>");
            OfflineMessages list = client.Ui(() => client.Form.BottomControl.Messages);
            client.Ui(() => list.UpdateControl(answer, answer.SelectSingleNode("/response/offlinemessages")));
            Assert.True(client.WaitFor(() => { using (DbDataReader r = list.DbProvider.Query("SELECT inprogress, editor FROM messages WHERE id='" + id + "'")) return r.Read() && r.GetString(0) == "1" && r.GetString(1) == "Op"; }, 5));
        }

        [Fact]
        public void ArchiveTimeRangesLeaveOutOlderChats()
        {
            LogOn();
            string id = Guid.NewGuid().ToString("N");
            string old = (Timestamp.Now() - 400 * 86400).ToString();
            string[] attributes = { "cid", id, "rt", old, "et", old, "area", "", "vcid", "", "wt", "0", "sr", "0", "er", "0", "uid", "old" + id, "ln", "", "cc", "", "style", "html", "isid", id, "group", "", "name", "Old", "company", "", "phone", "", "email", "", "ip", "", "host", "", "cback", "0", "iso", "", "lt", old, "se", old };
            string node = "<chat";
            for (int i = 0; i < attributes.Length; i += 2)
                node += " " + attributes[i] + "='" + Base64.Encode(attributes[i + 1]) + "'";
            XmlDocument answer = new XmlDocument();
            answer.LoadXml("<archive>" + node + "><chat>" + Base64.Encode("<p>old</p>") + "</chat><plaintext>" + Base64.Encode("old") + "</plaintext></chat></archive>");
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            DataGridView grid = Member<DataGridView>(archive, "archiveGrid");
            ToolStripButton range = Member<ToolStripButton>(archive, "timeRangeButton");
            client.Ui(() => { archive.AddVisitorGroup(answer.DocumentElement); archive.ShowMatchingChats(id); });
            Func<int> shown = () => client.Ui(() => grid.Rows.Count);
            Assert.Equal(1, shown());
            // Today, this week, this month, this year, the last 7, 30 and 365 days leave it out;
            // one more click turns the range off.
            for (int i = 0; i < 7; i++)
            {
                client.Ui(() => range.PerformClick());
                Assert.Equal(0, shown());
            }
            client.Ui(() => range.PerformClick());
            Assert.Equal(1, shown());
        }

        [Fact]
        public void ListsShowTheirPositionOnlyForAnOperatorTheServerPermits()
        {
            ToolStripLabel messages = Member<ToolStripLabel>(client.Form.BottomControl.Messages, "tslInfo"), ratings = Member<ToolStripLabel>(client.Form.BottomControl.Ratings, "tslInfo");
            string noMessages = " " + GlobalResources.Language.GetString("TicketsNoPermission"), noRatings = GlobalResources.Language.GetString("DemandUpdate_NoPermission");
            LogOn();
            Assert.True(client.WaitFor(() => messages.Text.StartsWith(" Page ") && ratings.Text.StartsWith("Page "), 20), "no page position");
            logon.LogoffBy("statusOfflineMenuItem");
            LogonTests.Logoff(LogonTests.SharedUri, "client_watch", "watch-pass");
            Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_watch", "watch-pass"));
            Assert.True(client.WaitFor(() => messages.Text == noMessages && ratings.Text == noRatings, 20), "permission not withheld");
        }

        [Fact]
        public void RatingsComePageByPage()
        {
            string mark = Guid.NewGuid().ToString("N").Substring(0, 8);
            for (int i = 0; i < 21; i++)
                Track("vid=rp" + mark + "&rating=3&name=Page" + mark + "n" + i, "rating");
            LogOn();
            Feedbacks ratings = client.Ui(() => client.Form.BottomControl.Ratings);
            DataGridView grid = Member<DataGridView>(ratings, "dgvFeedbacks");
            Func<int> matching = () => grid.Rows.Cast<DataGridViewRow>().Count(r => ((Feedback)r.Tag).m_User.Fullname.StartsWith("Page" + mark));
            client.Ui(() => Member<ToolStripTextBox>(ratings, "tstbSearch").Text = mark);
            Assert.True(client.WaitFor(() => Member<int>(ratings, "m_FeedbacksFilter") == 21 && matching() == 20 && grid.Rows.Count == 20, 20), "first page not shown");
            client.Ui(() => { client.Form.BottomControl.FeedbackButton.PerformClick(); Member<ToolStripButton>(ratings, "tsbNext").PerformClick(); });
            Assert.True(client.WaitFor(() => matching() == 1 && grid.Rows.Count == 1, 20), "second page not shown");

            // A click on the name column's header: the first page comes sorted by name, the search's order (descending) kept.
            int name = client.Ui(() => grid.Columns["ColumnFullname"].Index);
            client.Ui(() => Call(ratings, "dgvRatings_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(name, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));
            List<string> byName = Enumerable.Range(0, 21).Select(i => "Page" + mark + "n" + i).OrderByDescending(n => n, StringComparer.Ordinal).Take(20).ToList();
            Assert.True(client.WaitFor(() => client.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((Feedback)r.Tag).m_User.Fullname).SequenceEqual(byName)), 20), "not sorted by name");
        }
    }
}
