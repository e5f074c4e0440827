using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RennoVo.Tests
{
    /// <summary>
    /// The operator client against the server stand-in, from the client's start:
    /// visitors fed by the tracking calls appear in the Visitors list and leave, the operator
    /// shows in the operator tree, invitations and chats go out with the poll and come back, the
    /// system log dates its entries today; and a profile made on a fresh home survives a restart.
    /// </summary>
    [Collection("Client UI")]
    public class VisitorTests : IClassFixture<ClientFixture>, IDisposable
    {
        private readonly ClientFixture client;
        private readonly LogonTests actions;

        public VisitorTests(ClientFixture _fixture)
        {
            client = _fixture;
            actions = new LogonTests(_fixture);
        }

        public void Dispose()
        {
            actions.Dispose();
        }

        /// <summary>A website page's tracking call; its JSON answer.</summary>
        internal static string Track(string _query)
        {
            using (WebClient web = new WebClient())
                return web.DownloadString(new Uri(LogonTests.SharedUri, "track.php?" + _query));
        }

        private void LogonAsVisitOperator()
        {
            Assert.True(actions.LogonWithMask(actions.Profile(LogonTests.SharedUri), "client_visit", "visit-pass"));
        }

        private T Member<T>(object _owner, string _name)
        {
            return (T)_owner.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_owner);
        }

        private DataGridView VisitorGrid
        {
            get { return Member<DataGridView>(client.Form.BottomControl.VisitorView, "visitorGrid"); }
        }

        private bool Listed(string _userId)
        {
            return Row(_userId) != null;
        }

        /// <summary>The visitor's row of the list; null while it is not listed.</summary>
        private DataGridViewRow Row(string _userId)
        {
            return VisitorGrid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((Visitor)r.DataBoundItem).UserId == _userId);
        }

        [Fact]
        public void VisitorsAppearWithTheirPagesAndLeave()
        {
            string a = "va" + Guid.NewGuid().ToString("N").Substring(0, 8), b = "vb" + Guid.NewGuid().ToString("N").Substring(0, 8);
            LogonAsVisitOperator();
            Track("vid=" + a + "&bid=" + a + "1&url=http://shop.example/&title=Home&ref=http://search.example/?q=shoes");
            Track("vid=" + a + "&bid=" + a + "1&url=http://shop.example/cart&title=Cart");
            Track("vid=" + b + "&bid=" + b + "1&url=http://shop.example/help&title=Help");
            Assert.True(client.WaitFor(() => Listed(a) && Listed(b), 20), "visitors not listed");
            client.Ui(() =>
            {
                Visitor visitor = DataBox.RegisteredVisitors[a];
                Assert.Equal(new[] { "http://shop.example/", "http://shop.example/cart" }, visitor.GetFirstBrowser().UrlHistory.Select(p => p.Url.ToString()));
                Assert.Equal("http://shop.example/cart", visitor.GetPages());
                Assert.Equal("http://search.example/?q=shoes", visitor.GetFirstReferrer());
                Assert.Equal("shoes", visitor.SearchString);
                Assert.Equal(DateTime.UtcNow.Date, visitor.FirstActive.BaseTime.Date);
                DataGridViewRow row = VisitorGrid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem == visitor);
                Assert.Equal("http://shop.example/cart", row.Cells["MonitoringPageUrl"].Value);
                Assert.Equal("127.0.0.1", row.Cells["MonitoringIpAddress"].Value);
            });

            // The down arrow steps onto the last row.
            client.Ui(() =>
            {
                VisitorGrid.ClearSelection();
                VisitorGrid.Rows[VisitorGrid.Rows.Count - 2].Selected = true;
                typeof(VisitorView).GetMethod("HandleGridKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(client.Form.BottomControl.VisitorView, new object[] { VisitorGrid, new KeyEventArgs(Keys.Down) });
                Assert.True(VisitorGrid.Rows[VisitorGrid.Rows.Count - 1].Selected);
            });

            Track("vid=" + b + "&bid=" + b + "1&leave=1");
            Assert.True(client.WaitFor(() => !Listed(b) && !DataBox.RegisteredVisitors.ContainsKey(b), 20), "visitor did not leave");
            Assert.True(client.Ui(() => Listed(a)));
        }

        [Fact]
        public void OperatorShowsInTheOperatorTreeUntilTheLogoff()
        {
            LogonAsVisitOperator();
            TreeView tree = Member<TreeView>(client.Field<LeftControl>("leftControl"), "m_Users");
            Assert.True(client.WaitFor(() => tree.Nodes["internals"].Nodes.ContainsKey("client_visit"), 20), "operator not in the tree");
            Assert.Equal("ClientVisit", client.Ui(() => tree.Nodes["internals"].Nodes["client_visit"].Text));
            // The operator's own entry makes it one who serves the website's visitors.
            Assert.True(client.Ui(() => GlobalClass.CurrentUser.IsExternal(ApplicationBaseClass.CurrentServer.RegisteredGroups)));
            // The logoff empties the tree.
            actions.LogoffBy("statusOfflineMenuItem");
            Assert.Equal(0, client.Ui(() => tree.Nodes["internals"].Nodes.Count + tree.Nodes["externals"].Nodes.Count));
        }

        /// <summary>A click on a cell (a header with row -1) of the visitor list, as Mono raises it.</summary>
        private void GridClick(int _column, int _row, MouseButtons _button)
        {
            DataGridViewCellMouseEventArgs click = new DataGridViewCellMouseEventArgs(_column, _row, 5, 5, new MouseEventArgs(_button, 1, 0, 0, 0));
            if (_row == -1)
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(VisitorGrid, new object[] { click });
            else
                typeof(VisitorView).GetMethod("HandleGridCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(client.Form.BottomControl.VisitorView, new object[] { VisitorGrid, click });
        }

        /// <summary>Right-clicks the visitor's row; the row menu that opens.</summary>
        private ContextMenuStrip RowMenu(string _userId)
        {
            return client.Ui(() =>
            {
                GridClick(4, Row(_userId).Index, MouseButtons.Right);
                ContextMenuStrip menu = Member<ContextMenuStrip>(client.Form.BottomControl.VisitorView, "visitorContextMenu");
                Assert.True(menu.Visible, "row menu not open");
                return menu;
            });
        }

        private void ClickRowMenuItem(string _userId, string _item)
        {
            ContextMenuStrip menu = RowMenu(_userId);
            client.Ui(() =>
            {
                ToolStripMenuItem item = Member<ToolStripMenuItem>(client.Form.BottomControl.VisitorView, _item);
                Assert.True(item.Available && item.Text.Length > 0, _item + " not in the menu");
                item.PerformClick();
                menu.Close();
            });
        }

        [Fact]
        public void RowMenuOpensAndItsInvitationCancelAndCopyWork()
        {
            string v = "vi" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "1&url=http://shop.example/&title=Home";
            LogonAsVisitOperator();
            Track(page);
            Assert.True(client.WaitFor(() => Listed(v), 20), "visitor not listed");
            Assert.All(client.Ui(() => RowMenu(v).Items.OfType<ToolStripMenuItem>().Select(i => i.Text).ToList()), t => Assert.False(string.IsNullOrEmpty(t)));

            InviteAndCancel(v, page);
            // The menu follows the invitation: Invite is offered again once it is withdrawn.
            ClickRowMenuItem(v, "startChatMenuItem");
            Assert.True(TrackAnswers(page, "\"operator_id\":\"client_visit\""), "second invitation did not reach the stand-in");

            ClickRowMenuItem(v, "copyDetailsMenuItem");
            Assert.Contains("http://shop.example/", client.Ui(() => Clipboard.GetText()));
        }

        /// <summary>
        /// Invites the visitor, waits for the server to report the invitation, withdraws it, and
        /// waits for the list to offer Invite again.
        /// </summary>
        private void InviteAndCancel(string _userId, string _page)
        {
            ClickRowMenuItem(_userId, "startChatMenuItem");
            Assert.True(TrackAnswers(_page, "\"operator_id\":\"client_visit\""), "invitation did not reach the stand-in");
            Assert.True(client.WaitFor(() => ((Visitor)Row(_userId).DataBoundItem).ChatRequest.BrowserId != null, 20), "invitation not reported");
            ClickRowMenuItem(_userId, "cancelInvitationMenuItem");
            DateTime end = DateTime.Now.AddSeconds(20);
            while (Track(_page).Contains("\"invitation\"") && DateTime.Now < end)
                System.Threading.Thread.Sleep(200);
            Assert.DoesNotContain("\"invitation\"", Track(_page));
            Assert.True(client.WaitFor(() => ((Visitor)Row(_userId).DataBoundItem).ChatRequest.Status != ChatRequestStatus.Active, 20), "the withdrawn invitation waits on");
        }

        /// <summary>Opens the visitor's archived chats from its row menu; the list's grid.</summary>
        private DataGridView ArchivedChats(string _userId)
        {
            ContextMenuStrip menu = RowMenu(_userId);
            client.Form.BeginInvoke(new Action(() => { menu.Close(); Member<ToolStripMenuItem>(client.Form.BottomControl.VisitorView, "archivedChatsMenuItem").PerformClick(); }));
            ShowConversations list = null;
            Assert.True(client.WaitFor(() => (list = Application.OpenForms.OfType<ShowConversations>().FirstOrDefault(f => f.Visible)) != null, 10), "archived chats not shown");
            return Member<DataGridView>(list, "m_Chats");
        }

        [Fact]
        public void ArchivedChatsOfAVisitorOpenEmptyBeforeAnyChatIsArchivedAndThenWithDates()
        {
            string v = "vh" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "1&url=http://shop.example/&title=Home";
            LogonAsVisitOperator();
            Track(page);
            Assert.True(client.WaitFor(() => Listed(v), 20), "visitor not listed");
            // A local archive that has stored no chat yet (as on a fresh home) has no table.
            Archive archive = client.Ui(() => client.Form.BottomControl.Archive);
            client.Ui(() => archive.DbProvider.NQuery("DROP TABLE IF EXISTS [Chats]"));
            DataGridView grid = ArchivedChats(v);
            Assert.Equal(0, client.Ui(() => grid.Rows.Count));
            client.Ui(() => grid.FindForm().Close());

            Track(page + "&chat=1&name=Hanna&question=Where+is+it");
            Track(page + "&leave=1");
            Track(page);
            Assert.True(client.WaitFor(() => archive.GetArchivedChatCount(v) == 1 && Listed(v), 20), "chat not archived");
            grid = ArchivedChats(v);
            try
            {
                // Start and end as dates, no cell of the transcript's HTML.
                DateTime date;
                Assert.All(client.Ui(() => new[] { "Started", "Ended" }.Select(c => Convert.ToString(grid.Rows[0].Cells[c].FormattedValue)).ToList()), t => Assert.True(DateTime.TryParse(t, out date), t));
                Assert.DoesNotContain(client.Ui(() => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => Convert.ToString(grid.Rows[0].Cells[c.Index].FormattedValue)).ToList()), t => t.Contains("<p>"));
            }
            finally
            {
                client.Ui(() => grid.FindForm().Close());
            }
        }

        [Fact]
        public void HeaderMenuHidesAColumn()
        {
            DataGridViewColumn column = client.Ui(() => VisitorGrid.Columns["MonitoringPageUrl"]);
            client.Ui(() => GridClick(column.Index, -1, MouseButtons.Right));
            Assert.True(client.Ui(() => Member<ContextMenuStrip>(client.Form.BottomControl.VisitorView, "headerContextMenu").Visible), "header menu not open");
            client.Form.BeginInvoke(new Action(Member<ToolStripMenuItem>(client.Form.BottomControl.VisitorView, "editColumnsMenuItem").PerformClick));
            Form columns = null;
            Assert.True(client.WaitFor(() => (columns = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<CheckedListBox>().Any())) != null, 10), "columns dialog not shown");
            try
            {
                client.Ui(() =>
                {
                    CheckedListBox list = columns.Controls.OfType<CheckedListBox>().First();
                    list.SetItemChecked(column.Index, false);
                    columns.Controls.OfType<Button>().First().PerformClick();
                });
                Assert.True(client.WaitFor(() => !columns.Visible, 10));
                Assert.False(client.Ui(() => column.Visible));
            }
            finally
            {
                client.Ui(() => { column.Visible = true; client.Form.BottomControl.VisitorView.SetConfigValues(); });
            }
        }

        [Fact]
        public void ASecondClickOnAHeaderReversesTheOrder()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8), a = "sa" + id, b = "sb" + id;
            LogonAsVisitOperator();
            Track("vid=" + a + "&bid=" + a + "1&url=http://shop.example/sort-a-" + id + "&title=A");
            Track("vid=" + b + "&bid=" + b + "1&url=http://shop.example/sort-b-" + id + "&title=B");
            Assert.True(client.WaitFor(() => Listed(a) && Listed(b), 20), "visitors not listed");
            DataGridViewColumn column = client.Ui(() => VisitorGrid.Columns["MonitoringPageUrl"]);
            Func<bool> aFirst = () => client.Ui(() => Row(a).Index < Row(b).Index);

            client.Ui(() => GridClick(column.Index, -1, MouseButtons.Left));
            Assert.True(client.WaitFor(() => column.HeaderCell.SortGlyphDirection != SortOrder.None, 10), "not sorted");
            SortOrder first = client.Ui(() => column.HeaderCell.SortGlyphDirection);
            bool firstOrder = aFirst();
            client.Ui(() => GridClick(column.Index, -1, MouseButtons.Left));
            Assert.True(client.WaitFor(() => column.HeaderCell.SortGlyphDirection != first, 10), "the direction did not change");
            Assert.NotEqual(firstOrder, aFirst());
            Assert.Equal(client.Ui(() => column.HeaderCell.SortGlyphDirection) == SortOrder.Ascending, aFirst());
        }

        /// <summary>Polls the visitor's tracking call until its answer holds the text.</summary>
        private static bool TrackAnswers(string _query, string _text)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!Track(_query).Contains(_text))
            {
                if (DateTime.Now > end)
                    return false;
                System.Threading.Thread.Sleep(200);
            }
            return true;
        }

        private DataGridView ChatRows
        {
            get { return Member<DataGridView>(client.Form.BottomControl.Chats, "dgvChatList"); }
        }

        /// <summary>
        /// The visitor of the page asks for a chat, which the operator (logged on) accepts in the
        /// chat list; the chat's system id.
        /// </summary>
        private string AcceptedChat(string _v, string _page)
        {
            string systemId = _v + "~" + _v + "1";
            Track(_page + "&chat=1&name=Carla&question=Hello");
            DataGridView chats = ChatRows;
            Assert.True(client.WaitFor(() => chats.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Tag == systemId) && DataBox.VisitorChatRooms.GetQueuedAmount() > 0, 20), "chat request not listed");
            Assert.Equal("Carla", client.Ui(() => chats.Rows.Cast<DataGridViewRow>().First(r => (string)r.Tag == systemId).Cells["ColumnName"].Value));

            client.Ui(() =>
            {
                chats.ClearSelection();
                chats.Rows.Cast<DataGridViewRow>().First(r => (string)r.Tag == systemId).Selected = true;
                Member<ToolStripMenuItem>(client.Form.BottomControl.Chats, "tsmiJoin").PerformClick();
            });
            Assert.Equal(systemId, client.Ui(() => client.Form.Center.ActiveChat.SystemId));
            Assert.True(TrackAnswers(_page, "\"status\":\"active\""), "accept did not reach the stand-in");
            return systemId;
        }

        [Fact]
        public void ChatRequestIsAcceptedMessagesGoBothWaysAndTheChatIsLeft()
        {
            string v = "vc" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "1&url=http://shop.example/&title=Home";
            LogonAsVisitOperator();
            string systemId = AcceptedChat(v, page);
            DataGridView chats = ChatRows;
            // An invitation during the chat can be withdrawn.
            InviteAndCancel(v, page);

            Track(page + "&message=How+much%3F");
            Assert.True(client.WaitFor(() => DataBox.RegisteredChatControls[systemId].HTML.Contains("Hello") && DataBox.RegisteredChatControls[systemId].HTML.Contains("How much?"), 20), "visitor's messages not shown");
            client.Ui(() => client.Form.Center.SendChatMessage("It is 5 euros"));
            Assert.True(TrackAnswers(page, "It is 5 euros"), "operator's message did not reach the visitor");

            client.Ui(() => Member<ToolStripMenuItem>(client.Form.BottomControl.Chats, "tsmiCloseChat").PerformClick());
            Assert.False(client.Ui(() => DataBox.RegisteredChatControls.ContainsKey(systemId)));
            Assert.True(TrackAnswers(page, "{\"vid\":\"" + v + "\",\"bid\":\"" + v + "1\"}"), "the chat did not end at the stand-in");
            Assert.True(client.WaitFor(() => !chats.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Tag == systemId), 20), "ended chat still listed");

            // The chat is over: the visitor is invited again.
            ClickRowMenuItem(v, "startChatMenuItem");
            Assert.True(TrackAnswers(page, "\"operator_id\":\"client_visit\""), "invitation did not reach the stand-in");
        }

        [Fact]
        public void TheTabOfAChatTheVisitorLeftCloses()
        {
            string v = "vl" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "1&url=http://shop.example/&title=Home";
            LogonAsVisitOperator();
            string systemId = AcceptedChat(v, page);
            Track(page + "&leave=1");
            Assert.True(client.WaitFor(() => !ChatRows.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Tag == systemId), 20), "ended chat still listed");
            Assert.True(client.Ui(() => DataBox.RegisteredChatControls.ContainsKey(systemId)));
            client.Ui(() => Member<ToolStripButton>(client.Form.Center, "m_CloseChat").PerformClick());
            Assert.False(client.Ui(() => DataBox.RegisteredChatControls.ContainsKey(systemId) || client.Form.Center.ActiveChat != null));
        }

        [Fact]
        public void AVisitorWhoClosedTheChatsBrowserCanBeInvited()
        {
            string v = "vw" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "1&url=http://shop.example/&title=Home";
            LogonAsVisitOperator();
            Track(page + "&chat=1&name=Carla&question=Hello");
            Assert.True(client.WaitFor(() => Listed(v) && ChatRows.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Tag == v + "~" + v + "1"), 20), "chat request not listed");
            Track(page + "&leave=1");
            Track("vid=" + v + "&bid=" + v + "2&url=http://shop.example/&title=Home");
            Assert.True(client.WaitFor(() => !ChatRows.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Tag == v + "~" + v + "1"), 20), "ended chat still listed");
            ClickRowMenuItem(v, "startChatMenuItem");
            Assert.True(TrackAnswers(page, "\"operator_id\":\"client_visit\""), "invitation did not reach the stand-in");
        }

        [Fact]
        public void PreferencesOpenOverAnOpenChat()
        {
            string v = "vp" + Guid.NewGuid().ToString("N").Substring(0, 8), page = "vid=" + v + "&bid=" + v + "1&url=http://shop.example/&title=Home";
            string first = "vq" + Guid.NewGuid().ToString("N").Substring(0, 8), firstPage = "vid=" + first + "&bid=" + first + "1&url=http://shop.example/&title=Home";
            LogonAsVisitOperator();
            string firstId = AcceptedChat(first, firstPage);
            string systemId = AcceptedChat(v, page);
            // The first chat is left from the chat list: its view (and its browser) goes.
            client.Ui(() =>
            {
                ChatRows.ClearSelection();
                ChatRows.Rows.Cast<DataGridViewRow>().First(r => (string)r.Tag == firstId).Selected = true;
                Member<ToolStripMenuItem>(client.Form.BottomControl.Chats, "tsmiCloseChat").PerformClick();
            });
            client.Form.BeginInvoke(new Action(client.Field<ToolStripItem>("toolbarPreferencesMenuItem").PerformClick));
            ConfigForm preferences = null;
            Assert.True(client.WaitFor(() => (preferences = Application.OpenForms.OfType<ConfigForm>().FirstOrDefault(f => f.Visible)) != null, 10), "preferences not shown");
            client.Ui(() => preferences.Close());
            Assert.True(client.WaitFor(() => !preferences.Visible && client.Form.Enabled && client.Form.Center.ActiveChat.SystemId == systemId, 10), "the client did not come back");
            Track(page + "&leave=1");
        }

        [Fact]
        public void SystemLogListsLogonAndLogoffWithTodaysDate()
        {
            int before = client.SystemLog().Count(t => t.Contains("Logged on as client_visit"));
            LogonAsVisitOperator();
            Assert.True(client.WaitFor(() => client.SystemLog().Count(t => t.Contains("Logged on as client_visit")) > before, 20), "logon not logged");
            actions.LogoffBy("statusOfflineMenuItem");
            string today = client.Ui(() => new Timestamp().ToString().Split(' ')[0]);
            List<string> dates = client.Ui(() => client.Form.BottomControl.SystemLog.Controls.OfType<ListView>().First().Items.Cast<ListViewItem>().Take(2).Select(i => i.SubItems[1].Text).ToList());
            Assert.All(dates, d => Assert.StartsWith(today, d));
            Assert.Contains(client.SystemLog(), t => t.Contains(GlobalResources.Language.GetString("ID_634")));
        }

        [Fact]
        public void ProfileMadeOnAFreshHomeIsThereAfterARestart()
        {
            string home = Path.Combine(Path.GetTempPath(), "rennovo-home-" + Guid.NewGuid().ToString("N"));
            string before = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "share"));
            try
            {
                client.Ui(() =>
                {
                    ApplicationBaseClass.SetConfigFolder();
                    Server server = new Server();
                    server.Id = "FreshHome";
                    server.HTTPUri = LogonTests.SharedUri;
                    ApplicationBaseClass.Servers.Add(server.Id, server);
                    ApplicationBaseClass.SaveServerProfiles();
                    ApplicationBaseClass.Servers.Remove(server.Id);
                });
                Assert.Contains(ServerProfileTests.FreshStart(), l => l == "login: FreshHome");
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", before);
                client.Ui(() => ApplicationBaseClass.SetConfigFolder());
                Directory.Delete(home, true);
            }
        }

        [Fact]
        public void TimestampCountsUnixTimesFromTheEpoch()
        {
            Assert.Equal(new DateTime(2026, 12, 15, 0, 0, 0, DateTimeKind.Utc), new Timestamp(1797292800).BaseTime);
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), new Timestamp(0).BaseTime);
            // The server's time difference is taken off (Subtract) or added (Add).
            Assert.Equal(1797292800 - 60, new Timestamp(1797292800, 60, TimeDifferenceOperation.Subtract).UnixTimestamp);
            Assert.Equal(1797292800 + 60, new Timestamp(1797292800, 60, TimeDifferenceOperation.Add).UnixTimestamp);
            Assert.Equal(1797292800, new Timestamp(new Timestamp(1797292800).BaseTime).UnixTimestamp);
        }

        [Fact]
        public void VisitorListKeepsItsVisitorsByIdAndTellsTheGrid()
        {
            VisitorList list = new VisitorList();
            List<ListChangedType> changes = new List<ListChangedType>();
            ((IBindingList)list).ListChanged += (s, e) => changes.Add(e.ListChangedType);
            Visitor first = new Visitor("1"), second = new Visitor("2");
            list.Add("1", first);
            list.Add("2", second);
            list["2"] = second;
            Assert.True(list.ContainsKey("2") && list.ContainsValue(first));
            Assert.Same(second, list.GetVisitorBySystemId("2~b1"));
            list.Remove("1");
            Assert.False(list.ContainsKey("1"));
            Assert.Same(second, list.GetByIndex(0));
            Assert.Equal(new[] { ListChangedType.ItemAdded, ListChangedType.ItemAdded, ListChangedType.ItemChanged, ListChangedType.ItemDeleted }, changes.ToArray());

            // Sorting orders the visitors by the column's value, in the direction asked.
            Visitor third = new Visitor("3");
            second.Ip = "10.0.0.2";
            third.Ip = "10.0.0.9";
            list.Add("3", third);
            PropertyDescriptor ip = TypeDescriptor.GetProperties(typeof(Visitor)).Find("ColumnIP", false);
            ((IBindingList)list).ApplySort(ip, ListSortDirection.Descending);
            Assert.Same(third, list.GetByIndex(0));
            ((IBindingList)list).ApplySort(ip, ListSortDirection.Ascending);
            Assert.Same(second, list.GetByIndex(0));
        }

        [Fact]
        public void OperatorsAreaReplacesTheInternalUsers()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<operators><operator id=\"" + Base64.Encode("a") + "\" fullname=\"" + Base64.Encode("Anna") + "\" groups=\"" + Base64.Encode("g1,g2") + "\" status=\"" + Base64.Encode("1") + "\"/></operators>");
            UserList users = new UserList();
            users["gone"] = new User("gone", UserType.Internal);
            users["visitor"] = new User("visitor", UserType.External);
            users.Import(document.DocumentElement, false);
            Assert.Equal(new[] { "a", "visitor" }, users.Keys.OrderBy(k => k));
            Assert.Equal("Anna", users["a"].Fullname);
            Assert.Equal(new[] { "g1", "g2" }, users["a"].Groups);
            Assert.Equal(UserStatus.Busy, users["a"].UserStatusServer);
        }
    }
}
