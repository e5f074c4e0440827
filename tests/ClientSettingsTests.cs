using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RennoVo.Tests
{
    /// <summary>
    /// The operator client, from its start against the stand-in: preferences
    /// saved and read back by the next start, the password changed, the knowledge base's items
    /// and their settings, a bot's answers applied; and the rules they rest on.
    /// </summary>
    [Collection("Client UI")]
    public class ClientSettingsTests : IClassFixture<ClientFixture>, IDisposable
    {
        private readonly ClientFixture client;
        private readonly LogonTests logon;

        public ClientSettingsTests(ClientFixture _fixture)
        {
            client = _fixture;
            logon = new LogonTests(_fixture);
        }

        public void Dispose()
        {
            logon.Dispose();
        }

        #region Helpers
        /// <summary>Runs a PHP script of the stand-in's folder; its output.</summary>
        internal static string Php(string _arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("php", _arguments);
            start.WorkingDirectory = Path.Combine(StandInServer.Stubs, "server");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process php = Process.Start(start))
            {
                string output = php.StandardOutput.ReadToEnd();
                php.WaitForExit();
                Assert.Equal(0, php.ExitCode);
                return output;
            }
        }

        /// <summary>
        /// A value the stand-in's database holds (the first column of the first row of a query
        /// with one parameter; {name} is the table of that name).
        /// </summary>
        private static string StandInValue(string _sql, string _parameter)
        {
            string script = Path.Combine(Path.GetTempPath(), "rennovo-query-" + Guid.NewGuid().ToString("N") + ".php");
            File.WriteAllText(script, "<?php require getcwd() . '/lib.php'; $r = rv_query(rv_db(), preg_replace_callback('/\\{(\\w+)\\}/', function ($m) { return rv_table($m[1]); }, $argv[1]), array($argv[2])); echo count($r) > 0 ? reset($r[0]) : '';");
            try
            {
                return Php("\"" + script + "\" \"" + _sql + "\" \"" + _parameter + "\"");
            }
            finally
            {
                File.Delete(script);
            }
        }

        /// <summary>Clicks an item whose click opens a modal dialog, and waits for the dialog.</summary>
        private T OpenDialog<T>(Action _open) where T : Form
        {
            client.Form.BeginInvoke(_open);
            T dialog = null;
            Assert.True(client.WaitFor(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, 10), typeof(T).Name + " not shown");
            return dialog;
        }

        private static TControl Find<TControl>(Control _parent, string _name) where TControl : Control
        {
            return (TControl)_parent.Controls.Find(_name, true).First();
        }

        private static T Field<T>(object _owner, string _name)
        {
            return (T)_owner.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_owner);
        }

        /// <summary>
        /// Clicks a button whose click may open a message box (which would hold an Invoke).
        /// </summary>
        private void ClickLater(Button _button)
        {
            client.Form.BeginInvoke(new Action(_button.PerformClick));
        }

        /// <summary>Closes the message box that is open; false when none is.</summary>
        private bool CloseMessageBox()
        {
            return client.WaitFor(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box != null)
                    box.DialogResult = DialogResult.OK;
                return box != null;
            }, 10);
        }
        #endregion

        [Fact]
        public void PreferenceSavedIsThereAfterARestart()
        {
            ConfigForm form = OpenDialog<ConfigForm>(() => client.Field<ToolStripItem>("preferencesMenuItem").PerformClick());
            try
            {
                client.Ui(() =>
                {
                    Find<CheckBox>(form, "UseGeoTracking").Checked = false;
                    Find<CheckBox>(form, "AutoAway").Checked = true;
                    Find<NumericUpDown>(form, "AutoAwayTime").Value = 7;
                    Find<CheckedListBox>(form, "VisitorViewColumns").SetItemChecked(1, false);
                    Find<Button>(form, "Ok").PerformClick();
                });
                // The follow-ups: the map is gone, the visitor list's column hidden.
                Assert.True(client.WaitFor(() => !form.Visible && client.Form.Center.GeoLocator == null, 10));
                Assert.False(client.Ui(() => Field<DataGridView>(client.Form.BottomControl.VisitorView, "visitorGrid").Columns[1].Visible));

                // The next start reads them (as Program.Main does), with the right panel's width
                // as it shows, not the one the start's own layout passed through.
                SplitContainer right = client.Field<SplitContainer>("rightSplitContainer");
                int rightWidth = client.Ui(() => right.Width - right.SplitterDistance);
                ClientConfiguration restarted = new ClientConfiguration(GlobalClass.ConfigFile);
                Assert.False(restarted.UseGeoTracking);
                Assert.Equal(7, restarted.AutoAwayTime);
                Assert.False(restarted.VisitorViewColumnVisible[1]);
                Assert.True(rightWidth > right.Panel2MinSize);
                Assert.Equal(rightWidth, restarted.RightControlExpandedWidth);

                // The visitor list built at that start hides the column and takes the kept sort.
                restarted.VisitorViewSortColumn = 4;
                restarted.VisitorViewSortDirection = 1;
                ClientConfiguration running = GlobalClass.Config;
                DataGridView grid = client.Ui(() =>
                {
                    GlobalClass.Config = restarted;
                    try { return Field<DataGridView>(new VisitorView(), "visitorGrid"); }
                    finally { GlobalClass.Config = running; }
                });
                Assert.False(grid.Columns[1].Visible);
                Assert.Equal(SortOrder.Descending, grid.Columns[4].HeaderCell.SortGlyphDirection);
                Assert.Equal(grid.Columns[4].DataPropertyName, DataBox.RegisteredVisitors.SortProperty.Name);
            }
            finally
            {
                client.Ui(() =>
                {
                    GlobalClass.Config.UseGeoTracking = true;
                    GlobalClass.Config.AutoAwayTime = -1;
                    GlobalClass.Config.VisitorViewColumnVisible = GlobalClass.Config.VisitorViewColumnVisible?.Select(v => true).ToArray();
                    GlobalClass.SaveConfig();
                    client.Form.Center.CreateGeoControl();
                    client.Form.BottomControl.VisitorView.ApplyVisibility();
                    DataBox.RegisteredVisitors.SortProperty = null;
                });
            }
        }

        [Fact]
        public void SettingsFileKeepsEachKindOfValueAndAMissingFileTheDefaults()
        {
            FileInfo file = new FileInfo(Path.Combine(Path.GetTempPath(), "rennovo-settings-" + Guid.NewGuid().ToString("N") + ".config"));
            try
            {
                ClientConfiguration config = new ClientConfiguration(file);
                Assert.True(config.PlaySoundOnNewVisitor);
                Assert.Null(config.VisitorViewColumnWidths);
                config.PlaySoundOnNewVisitor = false;
                config.MessageCenterNewVisitorSeconds = 12;
                config.OMRText = "Dear <b>visitor</b>,\r\nthanks";
                config.MyNameColor = Color.FromArgb(255, 10, 20, 30);
                config.VisitorViewColumnWidths = new[] { 40, 0, 120 };
                config.VisitorViewColumnVisible = new[] { true, false };
                config.LastUserStatus = UserStatus.Busy;
                config.Export(file);
                // Free text goes Base64 encoded.
                Assert.DoesNotContain("Dear", File.ReadAllText(file.FullName));

                ClientConfiguration read = new ClientConfiguration(file);
                Assert.False(read.PlaySoundOnNewVisitor);
                Assert.Equal(12, read.MessageCenterNewVisitorSeconds);
                Assert.Equal("Dear <b>visitor</b>,\r\nthanks", read.OMRText);
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), read.MyNameColor.ToArgb());
                Assert.Equal(new[] { 40, 0, 120 }, read.VisitorViewColumnWidths);
                Assert.Equal(new[] { true, false }, read.VisitorViewColumnVisible);
                Assert.Equal(UserStatus.Busy, read.LastUserStatus);
            }
            finally
            {
                file.Delete();
            }
        }

        [Fact]
        public void ChangedPasswordIsNeededAtTheNextLogonAndAnEmptyOneIsRefused()
        {
            Php("add_operator.php client_password old-pass 0 1 0 ClientPassword support");
            Server profile = logon.Profile(LogonTests.SharedUri);
            Assert.True(logon.LogonWithMask(profile, "client_password", "old-pass"));

            ChangePassword dialog = OpenDialog<ChangePassword>(() => client.Field<ToolStripItem>("toolbarPasswordMenuItem").PerformClick());
            TextBox[] boxes = client.Ui(() => dialog.Controls.OfType<TextBox>().ToArray());
            Button ok = client.Ui(() => dialog.Controls.OfType<Button>().First(b => b.Text == "OK"));
            // An empty new password, and one not repeated alike, are refused: the dialog stays.
            client.Ui(() => boxes[0].Text = "old-pass");
            ClickLater(ok);
            Assert.True(CloseMessageBox());
            client.Ui(() => { boxes[1].Text = "new-pass"; boxes[2].Text = "new-pasz"; });
            ClickLater(ok);
            Assert.True(CloseMessageBox());
            Assert.True(client.Ui(() => dialog.Visible));
            client.Ui(() => { boxes[2].Text = "new-pass"; ok.PerformClick(); });
            Assert.True(client.WaitFor(() => !dialog.Visible, 10));

            // The next poll carries it; the client polls on with it.
            Assert.True(client.WaitFor(() => GlobalClass.CurrentUser.Password == "new-pass", 20), "new password not taken");
            Assert.Equal(ServerResponseUser.LogonResponseInvalidAccount, LogonTests.Post(LogonTests.SharedUri, new ServerPostConnection("client_password", "old-pass", ServerAction.Listen)).ResponseCode);
            Assert.Equal(LogonStatus.LoggedOn, client.Ui(() => GlobalClass.Status));
            // The poll that logs off goes with the new password too.
            logon.LogoffBy("statusOfflineMenuItem");
            Assert.Equal(ServerResponseUser.LogonResponseSignOffRequest, LogonTests.Post(LogonTests.SharedUri, new ServerPostConnection("client_password", "new-pass", ServerAction.Listen)).ResponseCode);

            Assert.False(logon.LogonWithMask(profile, "client_password", "old-pass"));
            Assert.True(logon.LogonWithMask(profile, "client_password", "new-pass"));
            logon.LogoffBy("statusOfflineMenuItem");
        }

        [Fact]
        public void NewPasswordTheLogonAsksForIsTakenAndNeededNext()
        {
            Php("add_operator.php client_forced first-pass 0 1 1 ClientForced support");
            Server profile = logon.Profile(LogonTests.SharedUri);
            // The logon waits (on a thread of its own) while the dialog it opens is answered.
            System.Threading.Tasks.Task<bool> logonTask = System.Threading.Tasks.Task.Run(() => logon.LogonWithMask(profile, "client_forced", "first-pass"));
            ChangePassword dialog = null;
            Assert.True(client.WaitFor(() => (dialog = Application.OpenForms.OfType<ChangePassword>().FirstOrDefault(f => f.Visible)) != null, 20), "no password dialog");
            client.Ui(() =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "first-pass";
                boxes[1].Text = boxes[2].Text = "second-pass";
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.LoggedOn, 20), "not logged on");
            logonTask.Wait(30000);
            logon.LogoffBy("statusOfflineMenuItem");
            Assert.False(logon.LogonWithMask(profile, "client_forced", "first-pass"));
            Assert.True(logon.LogonWithMask(profile, "client_forced", "second-pass"));
            logon.LogoffBy("statusOfflineMenuItem");
        }

        [Fact]
        public void KnowledgeBaseItemShowsAndItsSettingsReachTheStandIn()
        {
            Php("add_operator.php client_kb kb-pass 0 1 0 ClientKb support");
            Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_kb", "kb-pass"));
            // An item of the server's knowledge base (as another operator's client sends it).
            QrdItem item = new QrdItem("Opening hours", "<p>9 to 5</p>", null, 12, QrdItemType.HTMLResource, "client_kb");
            ServerPostConnection send = new ServerPostConnection("client_kb", "kb-pass", ServerAction.SendResources);
            send.PostValues.Add("p_resources", item.ToQueueXml());
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, LogonTests.Post(LogonTests.SharedUri, send).ResponseCode);

            Qrd qrd = client.Form.RightControl.Qrd;
            TreeNode node = null;
            Assert.True(client.WaitFor(() => (node = qrd.TreeView.Nodes.Find(item.Id, true).FirstOrDefault()) != null, 20), "item not shown");
            Assert.Equal("Opening hours", client.Ui(() => node.Text));

            EditKnowledgebaseSettings settings = OpenDialog<EditKnowledgebaseSettings>(() => qrd.ShowSettings(node));
            client.Ui(() =>
            {
                Field<TextBox>(settings, "tbTags").Text = "hours,open";
                Field<CheckBox>(settings, "cbBot").Checked = true;
                Field<Button>(settings, "btOk").PerformClick();
            });
            Assert.True(client.WaitFor(() => !settings.Visible, 10));
            Assert.True(client.WaitFor(() => StandInValue("SELECT tags FROM {resources} WHERE id = ? AND bot_access = 1", item.Id) == "hours,open", 10), "settings not uploaded");
            Assert.True(client.WaitFor(() => qrd.GetItemById(item.Id).Settings.AllowBotAccess, 10));
            logon.LogoffBy("statusOfflineMenuItem");
            Assert.Null(client.Ui(() => qrd.GetItemById(item.Id)));

            // The next logon shows it from the local store: the server sends only what was edited
            // after the time the store holds the items up to.
            Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_kb", "kb-pass"));
            Assert.Equal("hours,open", client.Ui(() => qrd.GetItemById(item.Id).Settings.Tags));
            Assert.NotNull(client.Ui(() => qrd.TreeView.Nodes.Find(item.Id, true).FirstOrDefault()));
            logon.LogoffBy("statusOfflineMenuItem");
        }

        [Fact]
        public void BotsTwoAnswersAreEditedAndApplied()
        {
            Php("add_operator.php client_bot bot-pass 0 1 0 ClientBot support");
            Php("add_operator.php kb_bot kb-bot-pass 0 1 0 KbBot support");
            Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_bot", "bot-pass"));
            // The bot is one of the server's operators, as the operators list holds them.
            User bot = new User("kb_bot");
            client.Ui(() => { if (!DataBox.RegisteredUsers.ContainsKey("kb_bot")) DataBox.RegisteredUsers.Add("kb_bot", bot); });

            EditBotFeedItems answers = OpenDialog<EditBotFeedItems>(() => new EditBotFeedItems(new BotFeedList(), "kb_bot").ShowDialog(client.Form));
            foreach (string[] answer in new[] { new[] { "price", "It costs 5 euros." }, new[] { "hours", "From 9 to 5." } })
            {
                EditBotFeedItem edit = OpenDialog<EditBotFeedItem>(() => Field<Button>(answers, "items_btnAdd").PerformClick());
                client.Ui(() =>
                {
                    Field<TextBox>(edit, "tbTags").Text = answer[0];
                    Field<TextBox>(edit, "tbAnswer").Text = answer[1];
                    Field<Button>(edit, "btnOk").PerformClick();
                });
                Assert.True(client.WaitFor(() => !edit.Visible, 10));
            }
            // The first answer edited.
            client.Ui(() => Field<ListBox>(answers, "items_lbDocuments").SelectedIndex = 0);
            EditBotFeedItem first = OpenDialog<EditBotFeedItem>(() => Field<Button>(answers, "items_btnEdit").PerformClick());
            client.Ui(() =>
            {
                Field<TextBox>(first, "tbAnswer").Text = "It costs 6 euros.";
                Field<Button>(first, "btnOk").PerformClick();
            });
            Assert.True(client.WaitFor(() => !first.Visible, 10));
            client.Ui(() => Field<Button>(answers, "btnApply").PerformClick());
            Assert.True(client.WaitFor(() => StandInValue("SELECT COUNT(*) FROM {bot_feeds} WHERE bot_id = ?", "kb_bot") == "2", 10), "answers not applied");
            client.Ui(() => Field<Button>(answers, "btnOK").PerformClick());
            Assert.True(client.WaitFor(() => !answers.Visible, 10));

            // OK sends the list again: read once that has reached the stand-in
            Assert.True(client.WaitFor(() => StandInValue("SELECT answer FROM {bot_feeds} WHERE tags = ?", "price") == "It costs 6 euros.", 10), "edited answer not kept");
            logon.LogoffBy("statusOfflineMenuItem");
        }

        [Fact]
        public void BotAnswerWithoutTagsOrAnswerIsRefused()
        {
            EditBotFeedItem edit = OpenDialog<EditBotFeedItem>(() => new EditBotFeedItem(string.Empty, string.Empty, BotFeedSearchType.Exactly, string.Empty, false, string.Empty).ShowDialog(client.Form));
            client.Ui(() => Field<TextBox>(edit, "tbTags").Text = "price");
            ClickLater(client.Ui(() => Field<Button>(edit, "btnOk")));
            Assert.True(CloseMessageBox());
            client.Ui(() => { Field<TextBox>(edit, "tbTags").Text = string.Empty; Field<TextBox>(edit, "tbAnswer").Text = "It costs 5."; });
            ClickLater(client.Ui(() => Field<Button>(edit, "btnOk")));
            Assert.True(CloseMessageBox());
            Assert.True(client.Ui(() => edit.Visible));
            client.Ui(() => edit.Close());
        }
    }
}
