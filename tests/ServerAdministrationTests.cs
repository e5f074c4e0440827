extern alias admin;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using AdminWizard = admin::RennoVo.AdminWizard;
using DatabaseSetup = admin::RennoVo.DatabaseSetup;
using FileTransferType = admin::RennoVo.FileTransferType;
using FTPServerUpload = admin::RennoVo.FTPServerUpload;
using Protocol = admin::RennoVo.Protocol;
using ServerConfiguration = admin::RennoVo.ServerConfiguration;
using EditUser = admin::RennoVo.EditUser;
using UserManagement = admin::RennoVo.UserManagement;
using System.Net;
using System.Net.Sockets;
using LinkCenter = admin::RennoVo.LinkCenter;
using PremiumActivate = admin::RennoVo.PremiumActivate;
using PreviewBrowser = admin::RennoVo.PreviewBrowser;
using WizardPage = admin::RennoVo.WizardPage;

namespace RennoVo.Tests
{
    /// <summary>
    /// A server of its own for the administration's tests, set up as the wizard does (web
    /// application extracted, uploaded to the local FTP server whose folder is served, database
    /// tables made, its administrator sent), so that changing its configuration leaves the
    /// shared stand-in alone.
    /// </summary>
    public class AdminServerFixture
    {
        public readonly Server Server;
        public readonly string Administrator;
        public const string Password = "Secret#2026x";

        public AdminServerFixture()
        {
            string folder = "sa" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Administrator = "admin_" + folder;
            DirectoryInfo local = new DirectoryInfo(Path.Combine(Path.GetTempPath(), folder));
            Server = new Server();
            Server.Id = folder;
            Server.FTPHost = AdminWizardTests.Setting("RENNOVO_FTP_HOST", "127.0.0.1");
            Server.FTPPort = int.Parse(AdminWizardTests.Setting("RENNOVO_FTP_PORT", "2121"));
            Server.FTPUser = AdminWizardTests.Setting("RENNOVO_FTP_USER", "rennovo");
            Server.FTPPassive = true;
            Server.LocalDirectory = local;
            Server.Location = ServerLocation.FTPRemote;
            Server.HTTPUri = new Uri(new Uri(AdminWizardTests.Setting("RENNOVO_FTP_WEB_URL", "http://127.0.0.1:8090/")), folder + "/");
            Server.PHPSiteConfiguration = Server.PHPServerConfiguration.GetSiteConfiguration();
            Server.PHPServerConfiguration.Add(Server.HTTPUri.Host, Server.PHPSiteConfiguration);
            ApplicationBaseClass.CurrentServer = Server;

            new WebApplication().Extract(local, false);
            PhpConfig site = Server.PHPSiteConfiguration;
            SystemFunctions.CreateFile(Base64.Encode(Server.PHPServerConfiguration.GetPHP(false, site, null)), Path.Combine(local.FullName, "config.inc.php"), Encoding.Default);
            FTPServerUpload upload = new FTPServerUpload("/" + folder + "/", Server.FTPUser, AdminWizardTests.Setting("RENNOVO_FTP_PASS", "rennovo"), Server, admin::RennoVo.WizardRoute.CreateNewServer, null, FileTransferType.FTP);
            ManualResetEvent uploaded = new ManualResetEvent(false);
            upload.onEnd += delegate { uploaded.Set(); };
            upload.onError += delegate { uploaded.Set(); };
            upload.StartTransmitAsync();
            Assert.True(uploaded.WaitOne(60000), "upload not done");

            DatabaseSetup database = new DatabaseSetup();
            database.Server = Server;
            database.DatabaseProperties.Host = AdminWizardTests.Setting("RENNOVO_DB_HOST", "127.0.0.1");
            database.DatabaseProperties.User = AdminWizardTests.Setting("RENNOVO_DB_USER", "rennovo");
            database.DatabaseProperties.Password = AdminWizardTests.Setting("RENNOVO_DB_PASS", "rennovo");
            database.DatabaseProperties.DatabaseName = AdminWizardTests.Setting("RENNOVO_DB_NAME", "rennovo");
            database.DatabaseProperties.Prefix = folder + "_";
            Assert.True(database.CreateTables());
            site = Server.PHPSiteConfiguration;
            site.DatabaseHost = database.DatabaseProperties.Host;
            site.DatabaseUser = database.DatabaseProperties.User;
            site.DatabasePassword = database.DatabaseProperties.Password;
            site.DatabaseName = database.DatabaseProperties.DatabaseName;
            site.DatabasePrefix = database.DatabaseProperties.Prefix;
            Server.RegisteredUsers = new UserList();
            Server.RegisteredGroups = new UserGroupList();
            Server.RegisteredGroups.Add("support", new UserGroup(UserGroupType.Group, "support", "Support", new Timestamp(), "Support", true, true, true, new LanguageList()));
            Server.RegisteredUsers.Add(Administrator, new User(Administrator, Administrator, "Administrator", new System.Collections.Generic.List<string> { "support" }, MD5Functions.MD5Encode(Password), UserLevel.Administrator) { Fullname = "Administrator" });
            Assert.True(Protocol.SetServerConfig(Administrator, Password, Server, true, null, null));
        }

        /// <summary>The site configuration the server hands a logon of its administration.</summary>
        public XmlNode SiteAtServer()
        {
            ServerResponseUser response = LogonTests.Post(Server.GetServerResponseURI(), new ServerPostConnection(Administrator, Password, "5.2.0.0", true, false, ServerAction.Logon));
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, response.ResponseCode);
            return response.Xml.SelectSingleNode("/response/configuration/site");
        }
    }

    [Collection("Client UI")]
    public class ServerAdministrationTests : IClassFixture<AdminServerFixture>
    {
        private readonly AdminServerFixture server;

        public ServerAdministrationTests(AdminServerFixture _fixture)
        {
            server = _fixture;
        }

        /// <summary>
        /// The wizard's server configuration route: the site settings from the server; a host
        /// list with HTML refused by ValidateSettings, nothing sent; a changed poll frequency,
        /// queue waiting time, tracking frequency, mail account, call distribution and offline
        /// message handling saved (no payment option chosen), read back by the next logon (with
        /// the client timeout the server derives) and shown so by the dialog opened again; the
        /// operators keep their full names.
        /// </summary>
        [Fact]
        public void ConfigurationChangedIsSavedAndReadBackAndAnInvalidOneRefused()
        {
            int frequency;
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, server.Server, server.Administrator, AdminServerFixture.Password))
            {
                WizardPage page = WizardPage.SelectServerProfile;
                AdminProgram.WaitFor(() => (page = program.Page) == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                program.Wizard.BeginInvoke(new Action(() => program.Field<Button>("actionButton").PerformClick()));
                ServerConfiguration dialog = program.Dialog<ServerConfiguration>();
                frequency = int.Parse(server.SiteAtServer().Attributes["pollfrequencyclients"].Value) + 2;
                MessageBoxAnswerer answerer = program.Ui(() =>
                {
                    Assert.Equal(server.Server.PHPSiteConfiguration.DatabasePrefix, AdminProgram.Control<DatabaseSetup>(dialog, "sqlControl").DatabaseProperties.Prefix);
                    Assert.True(AdminProgram.Control<DatabaseSetup>(dialog, "sqlControl").CreateTables());
                    AdminProgram.Control<NumericUpDown>(dialog, "ClientPollFrequencyUpDown").Value = frequency;
                    AdminProgram.Control<NumericUpDown>(dialog, "MaxQueueWaitingTimeUpDown").Value = 45;
                    AdminProgram.Control<NumericUpDown>(dialog, "TrackingPollFrequencyUpDown").Value = 4;
                    AdminProgram.Control<ListBox>(dialog, "OutgoingServerListBox").Items.Add(new EmailOutgoingServer { Email = "desk@example.test", Host = "127.0.0.1", Port = 25 });
                    AdminProgram.Control<RadioButton>(dialog, "StandardTimeoutRadioButton").Checked = true;
                    AdminProgram.Control<CheckBox>(dialog, "UseCustomHostCheckBox").Checked = true;
                    AdminProgram.Control<TextBox>(dialog, "HostTextBox").Text = "<b>host</b>";
                    return new MessageBoxAnswerer(DialogResult.OK);
                });
                program.Ui(() => { AdminProgram.Control<Button>(dialog, "SaveButton").PerformClick(); return 0; });
                program.Ui(() => { answerer.Dispose(); return 0; });
                Assert.Equal("T no html codes", answerer.Texts.Single().Trim());
                Assert.True(program.Ui(() => dialog.Visible));
                Assert.Equal(frequency - 2, int.Parse(server.SiteAtServer().Attributes["pollfrequencyclients"].Value));

                program.Ui(() =>
                {
                    AdminProgram.Control<TextBox>(dialog, "HostTextBox").Text = "host.example";
                    AdminProgram.Control<CheckBox>(dialog, "checkBoxExpertMode").Checked = true;
                    AdminProgram.Control<RadioButton>(dialog, "HttpOfflineHandlerRadioButton").Checked = true;
                    AdminProgram.Control<TextBox>(dialog, "OfflineMessageTargetTextBox").Text = "http://www.example.test/contact";
                    return 0;
                });
                // read with the click: the route, and with it the program, ends after the dialog
                Assert.Equal(DialogResult.OK, program.Ui(() => { AdminProgram.Control<Button>(dialog, "SaveButton").PerformClick(); return dialog.DialogResult; }));
                XmlNode site = server.SiteAtServer();
                Assert.Equal(frequency, int.Parse(site.Attributes["pollfrequencyclients"].Value));
                Assert.Equal(PhpConfig.CalculateTimeout(frequency), int.Parse(site.Attributes["timeoutclients"].Value));
                Assert.Equal(((int)CallDistribution.All).ToString(), site.Attributes["calldistribution"].Value);
                Assert.Equal(((int)OfflineMessageHandler.HTTP).ToString(), site.Attributes["offlinemessagehandler"].Value);
                XmlNode administrator = site.OwnerDocument.SelectSingleNode("/response/operators/operator[@id='" + Base64.Encode(server.Administrator) + "']");
                Assert.Equal("Administrator", Base64.Decode(administrator.Attributes["fullname"].Value));
            }

            // The dialog opened again shows what was saved.
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, server.Server, server.Administrator, AdminServerFixture.Password))
            {
                AdminProgram.WaitFor(() => program.Page == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                program.Wizard.BeginInvoke(new Action(() => program.Field<Button>("actionButton").PerformClick()));
                ServerConfiguration dialog = program.Dialog<ServerConfiguration>();
                Assert.Equal(frequency, program.Ui(() => (int)AdminProgram.Control<NumericUpDown>(dialog, "ClientPollFrequencyUpDown").Value));
                Assert.True(program.Ui(() => AdminProgram.Control<CheckBox>(dialog, "checkBoxExpertMode").Checked));
                Assert.True(program.Ui(() => AdminProgram.Control<RadioButton>(dialog, "HttpOfflineHandlerRadioButton").Checked));
                Assert.Equal("http://www.example.test/contact", program.Ui(() => AdminProgram.Control<TextBox>(dialog, "OfflineMessageTargetTextBox").Text));
                Assert.Equal(45, program.Ui(() => (int)AdminProgram.Control<NumericUpDown>(dialog, "MaxQueueWaitingTimeUpDown").Value));
                Assert.Equal(4, program.Ui(() => (int)AdminProgram.Control<NumericUpDown>(dialog, "TrackingPollFrequencyUpDown").Value));
                Assert.Contains("desk@example.test", program.Ui(() => AdminProgram.Control<ListBox>(dialog, "OutgoingServerListBox").Items.Cast<EmailOutgoingServer>().Select(m => m.Email).ToList()));
            }
        }
        /// <summary>A profile as the profiles file gives it back: its id and address, no site configuration.</summary>
        private Server ProfileFromFile(string _suffix)
        {
            Server profile = new Server();
            profile.Id = server.Server.Id + _suffix;
            profile.HTTPUri = server.Server.HTTPUri;
            Assert.Null(profile.PHPSiteConfiguration);
            return profile;
        }

        /// <summary>
        /// The administrator's logon to a profile from the profiles file: a wrong password is refused
        /// with the invalid-account message and the logon page shown again; the right one reaches the
        /// server's site list.
        /// </summary>
        [Fact]
        public void ProfileFromTheFileLogsOnAndAWrongPasswordIsRefused()
        {
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, ProfileFromFile("_file"), server.Administrator, "wrong-password"))
            {
                MessageBoxAnswerer answerer = program.Ui(() => new MessageBoxAnswerer(DialogResult.OK));
                AdminProgram.WaitFor(() => program.Ui(() => answerer.Texts.Count > 0 ? "" : null), "no refusal shown");
                program.Ui(() => { answerer.Dispose(); return 0; });
                Assert.Equal(GlobalResources.Language.GetString("LOGON_RESPONSE_INVALID_ACCOUNT"), answerer.Texts.Single());
                Assert.Equal(WizardPage.AdministratorLogin, program.Page);

                program.Ui(() => program.Field<TextBox>("LoginPasswordBox").Text = AdminServerFixture.Password);
                program.Wizard.EndInvoke(program.Start("AdvancePage"));
                AdminProgram.WaitFor(() => program.Page == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                Assert.True(program.Ui(() => program.Field<Panel>("FinishPanel").Visible));
            }
        }

        /// <summary>
        /// The update route for a profile from the file: past the administrator's logon (the server's
        /// service turned off, the operators' messages taken) to the group page, whose Next is enabled.
        /// </summary>
        [Fact]
        public void UpdateGoesPastTheLogon()
        {
            // No operator online (another test logs the administrator on as an operator): the update asks nothing.
            ServerPostConnection logoff = new ServerPostConnection(server.Administrator, AdminServerFixture.Password, ServerAction.Listen);
            logoff.AfterPollAction = AfterPollAction.LogOff;
            LogonTests.Post(server.Server.GetServerResponseURI(), logoff);
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.UpdateExistingServer, ProfileFromFile("_update"), server.Administrator, AdminServerFixture.Password))
            {
                AdminProgram.WaitFor(() => program.Page == WizardPage.CreateServiceGroup ? "" : null, "group page not reached");
                Assert.True(program.Ui(() => program.Field<Panel>("GroupPanel").Visible && program.Field<Button>("StartUploadButton").Enabled));
            }
        }

        /// <summary>
        /// The server test route: the profile chosen on the first page is tested and shown with the
        /// test's state on the server id page.
        /// </summary>
        [Fact]
        public void ServerTestTestsTheChosenProfile()
        {
            Server profile = ProfileFromFile("_test");
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.ServerTest))
            {
                try
                {
                    program.Ui(() =>
                    {
                        ApplicationBaseClass.Servers.Add(profile.Id, profile);
                        ApplicationBaseClass.Servers.FillComboBox(profile, program.Field<ComboBox>("ServerComboBox"), new Button[0]);
                        return 0;
                    });
                    program.Wizard.EndInvoke(program.Start("AdvancePage"));
                    Assert.Equal(WizardPage.ServerTest, program.Page);
                    Assert.True(program.Ui(() => program.Field<Panel>("ServerIdPanel").Visible));
                    Assert.Equal(profile.HTTPUri.Authority + profile.HTTPUri.AbsolutePath, program.Ui(() => program.Field<TextBox>("ServerAddressBox").Text));
                    Assert.True(profile.Validated);
                    Assert.Equal(0, program.Ui(() => program.Field<Button>("testServerButton").ImageIndex));
                }
                finally
                {
                    ApplicationBaseClass.Servers.Remove(profile.Id);
                }
            }
        }

        /// <summary>
        /// The server test of a profile whose server does not answer: the red state image and the
        /// reason, the wizard running on; the address of a server that answers then tests green.
        /// </summary>
        [Fact]
        public void ServerThatDoesNotAnswerTestsRedAndTheWizardRunsOn()
        {
            Server profile = ProfileFromFile("_down");
            profile.HTTPUri = new Uri("http://127.0.0.1:" + AdminProgram.ClosedPort() + "/");
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.ServerTest, profile))
            {
                Assert.Equal(1, program.Ui(() => program.Field<Button>("testServerButton").ImageIndex));
                Assert.Contains("refused", program.Ui(() => program.Field<Label>("serverAddressHintLabel").Text));
                Assert.True(program.Running && program.Ui(() => program.Wizard.Visible && !Application.OpenForms.OfType<ErrorForm>().Any()));

                program.Ui(() => { program.Field<TextBox>("ServerAddressBox").Text = server.Server.HTTPUri.Authority + server.Server.HTTPUri.AbsolutePath; program.Field<Button>("testServerButton").PerformClick(); return 0; });
                Assert.Equal(0, program.Ui(() => program.Field<Button>("testServerButton").ImageIndex));
                Assert.Equal("serverAddressHintLabel", program.Ui(() => program.Field<Label>("serverAddressHintLabel").Text));
            }
        }

        /// <summary>
        /// The server configuration opened again after the site's database was tested: a change is
        /// applied without a new database test.
        /// </summary>
        [Fact]
        public void ConfigurationOpenedAgainAppliesWithoutANewDatabaseTest()
        {
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, server.Server, server.Administrator, AdminServerFixture.Password))
            {
                AdminProgram.WaitFor(() => program.Page == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                program.Wizard.BeginInvoke(new Action(() => program.Field<Button>("actionButton").PerformClick()));
                ServerConfiguration dialog = program.Dialog<ServerConfiguration>();
                MessageBoxAnswerer answerer = program.Ui(() =>
                {
                    AdminProgram.Control<NumericUpDown>(dialog, "MaxQueueWaitingTimeUpDown").Value = 50;
                    return new MessageBoxAnswerer(DialogResult.OK);
                });
                program.Ui(() => { AdminProgram.Control<Button>(dialog, "ApplyButton").PerformClick(); answerer.Dispose(); return 0; });
                Assert.Empty(answerer.Texts);
                Assert.Equal("50", server.SiteAtServer().Attributes["maxqueuewaitingtime"].Value);
            }
        }

        /// <summary>
        /// A logon kept with the logon page's check box is filled in by the next start.
        /// </summary>
        [Fact]
        public void SavedLogonIsFilledInAtTheNextStart()
        {
            Server profile = ProfileFromFile("_saved");
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, profile, server.Administrator, AdminServerFixture.Password))
            {
                AdminProgram.WaitFor(() => program.Page == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                Assert.True(program.Ui(() => program.Field<CheckBox>("saveLogonCheckBox").Checked));
            }
            Assert.DoesNotContain(AdminServerFixture.Password, File.ReadAllText(Path.Combine(ApplicationBaseClass.PersonalFolder, admin::RennoVo.PropertyCore.FILENAME_SERVER_CREDENTIALS_FILE)));
            admin::RennoVo.GlobalClass.Config.ServerLogons.Clear();
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, profile))
            {
                Assert.Equal(WizardPage.AdministratorLogin, program.Page);
                Assert.Equal(server.Administrator, program.Ui(() => program.Field<TextBox>("LoginNameBox").Text));
                Assert.Equal(AdminServerFixture.Password, program.Ui(() => program.Field<TextBox>("LoginPasswordBox").Text));
            }
        }

        /// <summary>
        /// The wizard's user management route: the server's groups listed by name (there and in
        /// EditUser); an operator added (EditUser: name, e-mail and description in boxes shown on
        /// its page) and sent logs on with the client's logon and keeps them; removed and sent again, the
        /// logon refuses it.
        /// </summary>
        [Fact]
        public void OperatorAddedLogsOnAndRemovedIsRefused()
        {
            string id = "op_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.UserManagement, server.Server, server.Administrator, AdminServerFixture.Password))
            {
                UserManagement management = program.Dialog<UserManagement>();
                Assert.Equal(new[] { "Support" }, program.Ui(() => { ListBox groups = AdminProgram.Control<ListBox>(management, "m_Groups"); return groups.Items.Cast<object>().Select(groups.GetItemText).ToArray(); }));
                program.Wizard.BeginInvoke(new Action(() => AdminProgram.Control<Button>(management, "m_AddOperator").PerformClick()));
                EditUser editor = program.Dialog<EditUser>();
                AdminProgram.WaitFor(() => program.Ui(() => AdminProgram.Control<TextBox>(editor, "TextBoxAuthPW").UseSystemPasswordChar) ? "" : null, "editor not loaded");
                program.Ui(() =>
                {
                    // the name, e-mail and description boxes inside the account page, each the control a click there reaches
                    TabPage page = AdminProgram.Control<TabPage>(editor, "TabPageAccount");
                    foreach (string name in new[] { "TextBoxName", "TextBoxEmail", "TextBoxDescription" })
                    {
                        TextBox box = AdminProgram.Control<TextBox>(editor, name);
                        System.Drawing.Rectangle onPage = page.RectangleToClient(box.RectangleToScreen(box.ClientRectangle));
                        Assert.True(page.ClientRectangle.Contains(onPage), name);
                        System.Drawing.Point centre = new System.Drawing.Point(onPage.X + onPage.Width / 2, onPage.Y + onPage.Height / 2);
                        Assert.Same(box, box.Parent.GetChildAtPoint(box.Parent.PointToClient(page.PointToScreen(centre))));
                        Assert.Same(box.Parent, page.GetChildAtPoint(centre));
                    }
                    AdminProgram.Control<TextBox>(editor, "TextBoxUserId").Text = id;
                    AdminProgram.Control<TextBox>(editor, "TextBoxName").Text = "New Operator";
                    AdminProgram.Control<TextBox>(editor, "TextBoxEmail").Text = "new@example.test";
                    AdminProgram.Control<TextBox>(editor, "TextBoxDescription").Text = "Night shift";
                    TextBox password = AdminProgram.Control<TextBox>(editor, "TextBoxAuthPW");
                    typeof(EditUser).GetMethod("AuthPasswordKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { password, new KeyPressEventArgs('n') });
                    password.Text = "NewPass#1";
                    DataGridView groups = AdminProgram.Control<DataGridView>(editor, "DataGridViewGroups");
                    Assert.Equal("Support", groups.Rows[0].Cells[0].FormattedValue);
                    groups.Rows[0].Cells[1].Value = true;
                    AdminProgram.Control<Button>(editor, "ButtonOk").PerformClick();
                    return 0;
                });
                AdminProgram.WaitFor(() => program.Ui(() => AdminProgram.Control<ListBox>(management, "m_Operators").Items.Cast<User>().Any(u => u.SystemId == id)) ? "" : null, "operator not added");
                Assert.Equal(DialogResult.OK, program.Ui(() => { AdminProgram.Control<Button>(management, "m_Ok").PerformClick(); return management.DialogResult; }));
            }
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, LogonTests.Logon(server.Server.GetServerResponseURI(), id, "NewPass#1"));
            XmlNode added = server.SiteAtServer().OwnerDocument.SelectSingleNode("/response/operators/operator[@id='" + Base64.Encode(id) + "']");
            Assert.Equal("support", Base64.Decode(added.Attributes["groups"].Value));
            Assert.Equal("New Operator", Base64.Decode(added.Attributes["fullname"].Value));
            Assert.Equal("new@example.test", Base64.Decode(added.Attributes["email"].Value));
            Assert.Equal("Night shift", Base64.Decode(added.Attributes["description"].Value));

            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.UserManagement, server.Server, server.Administrator, AdminServerFixture.Password))
            {
                UserManagement management = program.Dialog<UserManagement>();
                Assert.Equal(DialogResult.OK, program.Ui(() =>
                {
                    ListBox operators = AdminProgram.Control<ListBox>(management, "m_Operators");
                    operators.SelectedItem = operators.Items.Cast<User>().Single(u => u.SystemId == id);
                    AdminProgram.Control<Button>(management, "m_RemoveOperator").PerformClick();
                    AdminProgram.Control<Button>(management, "m_Ok").PerformClick();
                    return management.DialogResult;
                }));
            }
            Assert.Equal(ServerResponseUser.LogonResponseInvalidAccount, LogonTests.Logon(server.Server.GetServerResponseURI(), id, "NewPass#1"));
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, LogonTests.Logon(server.Server.GetServerResponseURI(), server.Administrator, AdminServerFixture.Password));
        }
        /// <summary>
        /// The wizard's link generator route (logon, the server's banner images, the generator): the
        /// groups by name, the two banner images placed at the server; the code of the chat link
        /// for a group of the server, then with a chosen banner and colour, and its preview.
        /// </summary>
        [Fact]
        public void LinkGeneratorShowsTheCodeForAGroupAndItsPreview()
        {
            foreach (string banner in new[] { null, "chat_a.png", "chat_b.png" })
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + server.Server.FTPHost + ":" + server.Server.FTPPort + "/" + server.Server.Id + "/banner/" + banner);
                request.Credentials = new NetworkCredential(server.Server.FTPUser, AdminWizardTests.Setting("RENNOVO_FTP_PASS", "rennovo"));
                request.Method = banner == null ? WebRequestMethods.Ftp.MakeDirectory : WebRequestMethods.Ftp.UploadFile;
                if (banner != null)
                    using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(16, 8))
                    using (Stream upload = request.GetRequestStream())
                        image.Save(upload, System.Drawing.Imaging.ImageFormat.Png);
                request.GetResponse().Close();
            }
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.LinkGenerator, server.Server, server.Administrator, AdminServerFixture.Password))
            {
                LinkCenter links = program.Dialog<LinkCenter>();
                ComboBox groups = AdminProgram.Control<ComboBox>(links, "m_Groups");
                Assert.Equal("Support", program.Ui(() => groups.GetItemText(groups.SelectedItem)));
                Assert.Equal(new object[] { "", "chat_a.png", "chat_b.png" }, program.Ui(() => AdminProgram.Control<ComboBox>(links, "m_ImageList").Items.Cast<object>().ToArray()));
                string code = program.Ui(() => AdminProgram.Control<TextBox>(links, "m_Code").Text);
                Assert.Contains("chat.php?intgroup=" + Uri.EscapeDataString(Base64.Encode("support")), code);
                Assert.Contains(server.Server.GetServerResponseURI().AbsoluteUri, code);
                Assert.Contains(">Support</a>", code);

                program.Ui(() => AdminProgram.Control<ComboBox>(links, "m_ImageList").SelectedItem = "chat_b.png");
                program.Wizard.BeginInvoke(new Action(() => AdminProgram.Control<Button>(links, "m_Color").PerformClick()));
                admin::RennoVo.ColorSelector colour = program.Dialog<admin::RennoVo.ColorSelector>();
                program.Ui(() => { AdminProgram.Control<TextBox>(colour, "tbHEX").Text = "FF8000"; AdminProgram.Control<Button>(colour, "btOk").PerformClick(); return 0; });
                AdminProgram.WaitFor(() => program.Ui(() => AdminProgram.Control<TextBox>(links, "m_Code").Text.Contains("color:#FF8000") ? "" : null), "colour not taken");
                code = program.Ui(() => AdminProgram.Control<TextBox>(links, "m_Code").Text);
                Assert.Contains("<img src=\"" + server.Server.GetServerResponseURI().AbsoluteUri + "banner/chat_b.png\" alt=\"Support\"", code);

                program.Ui(() => { AdminProgram.Control<Button>(links, "m_Preview").PerformClick(); return 0; });
                PreviewBrowser preview = program.Dialog<PreviewBrowser>();
                Assert.Equal(code, program.Ui(() => AdminProgram.Control<string>(preview, "m_Script")));
            }
        }
        /// <summary>
        /// The e-mail account test of the server configuration: an outgoing account applied, then
        /// tested by the server against the mail server it names (a listener of the test speaking
        /// SMTP's greeting and EHLO); an account whose host does not answer is reported.
        /// </summary>
        [Fact]
        public void EmailAccountIsTestedByTheServer()
        {
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            Thread mailServer = new Thread(delegate ()
            {
                using (TcpClient client = smtp.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 test ESMTP");
                    string line;
                    while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
                        writer.WriteLine(line.StartsWith("EHLO") ? "250 test" : "500 unknown");
                }
            });
            mailServer.IsBackground = true;
            mailServer.Start();
            int port = ((IPEndPoint)smtp.LocalEndpoint).Port;
            try
            {
                using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, server.Server, server.Administrator, AdminServerFixture.Password))
                {
                    AdminProgram.WaitFor(() => program.Page == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                    program.Wizard.BeginInvoke(new Action(() => program.Field<Button>("actionButton").PerformClick()));
                    ServerConfiguration dialog = program.Dialog<ServerConfiguration>();
                    MessageBoxAnswerer answerer = program.Ui(() =>
                    {
                        Assert.True(AdminProgram.Control<DatabaseSetup>(dialog, "sqlControl").CreateTables());
                        AdminProgram.Control<RadioButton>(dialog, "SellThroughRennoVoRadio").Checked = true;
                        ListBox accounts = AdminProgram.Control<ListBox>(dialog, "OutgoingServerListBox");
                        accounts.Items.Add(new EmailOutgoingServer { Email = "support@example.test", Host = "127.0.0.1", Port = port });
                        accounts.Items.Add(new EmailOutgoingServer { Email = "nobody@example.test", Host = "127.0.0.1", Port = 1 });
                        AdminProgram.Control<Button>(dialog, "ApplyButton").PerformClick();
                        Assert.False(AdminProgram.Control<Button>(dialog, "ApplyButton").Enabled);
                        AdminProgram.Control<TabControl>(dialog, "SettingsTabControl").SelectedTab = AdminProgram.Control<TabPage>(dialog, "EmailTabPage");
                        accounts.SelectedIndex = 0;
                        return new MessageBoxAnswerer(DialogResult.OK);
                    });
                    program.Ui(() => { AdminProgram.Control<Button>(dialog, "OutgoingVerifyButton").PerformClick(); return 0; });
                    AdminProgram.WaitFor(() => program.Ui(() => answerer.Texts.Count > 0 ? "" : null), "no test result");
                    program.Ui(() => { AdminProgram.Control<ListBox>(dialog, "OutgoingServerListBox").SelectedIndex = 1; AdminProgram.Control<Button>(dialog, "OutgoingVerifyButton").PerformClick(); return 0; });
                    AdminProgram.WaitFor(() => program.Ui(() => answerer.Texts.Count > 1 ? "" : null), "no second test result");
                    program.Ui(() => { answerer.Dispose(); return 0; });
                    Assert.Equal(GlobalResources.Language.GetString("EmailsTestInConnectionSuccess").Replace("%1%", "support@example.test"), answerer.Texts[0]);
                    Assert.StartsWith(GlobalResources.Language.GetString("EmailsTestError").Replace("%1%", "127.0.0.1:1: "), answerer.Texts[1]);
                }
            }
            finally
            {
                smtp.Stop();
            }
        }
        /// <summary>
        /// A site's settings as the server lists them (plain attributes) become the configuration's
        /// values, each in its own type; attributes that name no setting are passed over.
        /// </summary>
        [Fact]
        public void SiteSettingsFromTheServerTakeTheirTypes()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<site serverid=\"s1\" sitename=\"Shop\" pollfrequencyclients=\"7\" usedatabase=\"1\" autofilter=\"true\" calldistribution=\"1\" offlinemessagehandler=\"2\" maxidletime=\"1800\"/>");
            PhpConfig site = new PhpConfig(document.DocumentElement);
            Assert.Equal("s1", site.ServerID);
            Assert.Equal("Shop", site.SiteName);
            Assert.Equal(7, site.PollFrequencyClients);
            Assert.True(site.UseDatabase);
            Assert.True(site.AutoFilter);
            Assert.Equal(CallDistribution.All, site.CallDistribution);
            Assert.Equal(OfflineMessageHandler.GroupEmail, site.OfflineMessageHandler);
            PhpConfig created = PhpConfig.CreateObjectFromXml(document.DocumentElement.Attributes);
            Assert.Equal("Shop", created.SiteName);
            Assert.Equal(7, created.PollFrequencyClients);
        }
        /// <summary>
        /// A premium option's activation from the server configuration asks the licence server
        /// (RENNOVO_LICENCE_URL, pointed at the licence server stand-in, stubs/licence):
        /// the refusal is shown and the option stays off.
        /// </summary>
        [Fact]
        public void PremiumOptionActivationIsRefusedByTheLicenceServer()
        {
            ProductServicesTests.PhpStandIn licence = new ProductServicesTests.PhpStandIn("licence");
            string before = Environment.GetEnvironmentVariable("RENNOVO_LICENCE_URL");
            Environment.SetEnvironmentVariable("RENNOVO_LICENCE_URL", licence.Uri.AbsoluteUri);
            try
            {
                using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.EditServerConfiguration, server.Server, server.Administrator, AdminServerFixture.Password))
                {
                    AdminProgram.WaitFor(() => program.Page == WizardPage.WebSiteSelection ? "" : null, "site selection not reached");
                    program.Wizard.BeginInvoke(new Action(() => program.Field<Button>("actionButton").PerformClick()));
                    ServerConfiguration dialog = program.Dialog<ServerConfiguration>();
                    MessageBoxAnswerer answerer = program.Ui(() => new MessageBoxAnswerer(DialogResult.Yes));
                    program.Wizard.BeginInvoke(new Action(() => typeof(ServerConfiguration).GetMethod("OnActivatePremiumOption0", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                    PremiumActivate activate = program.Dialog<PremiumActivate>();
                    program.Ui(() => { AdminProgram.Control<TextBox>(activate, "m_Serial").Text = "ABCD-1234"; activate.DialogResult = DialogResult.OK; return 0; });
                    AdminProgram.WaitFor(() => program.Ui(() => answerer.Texts.Count > 1 ? "" : null), "no refusal shown");
                    program.Ui(() => { answerer.Dispose(); return 0; });
                    Assert.Contains("403", answerer.Texts[1]);
                    Assert.False(program.Ui(() => (bool)typeof(ServerConfiguration).GetField("IsInitialized", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("RENNOVO_LICENCE_URL", before);
                licence.Dispose();
            }
        }
    }
}
