extern alias admin;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using AdminWizard = admin::RennoVo.AdminWizard;
using DatabaseSetup = admin::RennoVo.DatabaseSetup;
using FileTransferType = admin::RennoVo.FileTransferType;
using FtpConnector = admin::RennoVo.FtpConnector;
using FTPServerUpload = admin::RennoVo.FTPServerUpload;
using Protocol = admin::RennoVo.Protocol;
using WizardPage = admin::RennoVo.WizardPage;

namespace RennoVo.Tests
{
    /// <summary>
    /// The server administration as its Program.Main starts it (the wizard on a route, its message
    /// loop), on a thread of its own; the test acts through Invoke.
    /// </summary>
    public class AdminProgram : IDisposable
    {
        public readonly AdminWizard Wizard;
        private readonly Thread m_Ui;
        // The wizards of ended programs, which the forms of this process still list.
        private static readonly System.Collections.Generic.HashSet<AdminWizard> Ended = new System.Collections.Generic.HashSet<AdminWizard>();
        private object m_PostControl;
        private string m_ServerId;
        private static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
        // Mono's quit message of a thread's loop reaches it only while its main form has a window.
        private static readonly MethodInfo PostQuitMessage = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostQuitMessage", BindingFlags.Static | BindingFlags.NonPublic);

        public AdminProgram(admin::RennoVo.WizardRoute _route)
        {
            // the wizards of programs already running (another test's fixture) are not this one's
            System.Collections.Generic.List<AdminWizard> running = Application.OpenForms.OfType<AdminWizard>().ToList();
            m_Ui = new Thread(delegate () { admin::RennoVo.Program.Main(new[] { _route.ToString() }); });
            m_Ui.SetApartmentState(ApartmentState.STA);
            m_Ui.IsBackground = true;
            m_Ui.Start();
            Wizard = WaitFor(() => Application.OpenForms.OfType<AdminWizard>().FirstOrDefault(w => w.IsHandleCreated && w.Visible && !Ended.Contains(w) && !running.Contains(w)), "wizard not shown");
        }

        /// <summary>
        /// The server selection: the server's profile, which the wizard's first page offers, chosen.
        /// </summary>
        public AdminProgram(admin::RennoVo.WizardRoute _route, Server _server) : this(_route)
        {
            m_ServerId = _server.Id;
            Ui(() =>
            {
                ApplicationBaseClass.Servers.Remove(_server.Id);
                ApplicationBaseClass.Servers.Add(_server.Id, _server);
                ApplicationBaseClass.Servers.FillComboBox(_server, Field<ComboBox>("ServerComboBox"), new Button[0]);
                return 0;
            });
            IAsyncResult selected = Start("AdvancePage");
            Assert.True(selected.AsyncWaitHandle.WaitOne(60000), "the server's page did not open");
            Wizard.EndInvoke(selected);
            // Mono's WinForms context posts through one control, made by the first thread that made
            // a control in this process (another test's): while the program runs, its wizard.
            m_PostControl = InvokeControl.GetValue(null);
            InvokeControl.SetValue(null, Wizard);
        }

        /// <summary>
        /// The server selection, then the administrator's logon page with the account typed, then
        /// the connection to the server.
        /// </summary>
        public AdminProgram(admin::RennoVo.WizardRoute _route, Server _server, string _user, string _password) : this(_route, _server)
        {
            Ui(() => Field<TextBox>("LoginNameBox").Text = _user);
            Ui(() => Field<TextBox>("LoginPasswordBox").Text = _password);
            Wizard.EndInvoke(Start("AdvancePage"));
        }

        /// <summary>Whether the program's loop still runs.</summary>
        public bool Running
        {
            get { return m_Ui.IsAlive; }
        }

        /// <summary>A port of this machine where nothing answers.</summary>
        public static int ClosedPort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static T WaitFor<T>(Func<T> _find, string _message) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            T found;
            while ((found = _find()) == null)
            {
                Assert.True(DateTime.Now < end, _message);
                Thread.Sleep(100);
            }
            return found;
        }

        /// <summary>Runs on the program's thread; fails, rather than waits for ever, once the program has ended.</summary>
        public T Ui<T>(Func<T> _function)
        {
            IAsyncResult call = Wizard.BeginInvoke(_function);
            while (!call.AsyncWaitHandle.WaitOne(100))
                Assert.True(m_Ui.IsAlive, "the program has ended");
            return (T)Wizard.EndInvoke(call);
        }

        public T Field<T>(string _name)
        {
            return (T)typeof(AdminWizard).GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Wizard);
        }

        /// <summary>Runs one of the wizard's own steps (a button's handler) on its thread, not waiting for it.</summary>
        public IAsyncResult Start(string _method)
        {
            MethodInfo method = typeof(AdminWizard).GetMethod(_method, BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return Wizard.BeginInvoke(new Func<object>(() => method.Invoke(Wizard, null)));
        }

        public WizardPage Page
        {
            get { return Ui(() => Field<admin::RennoVo.WizardNavigation>("wizardNavigation").CurrentPage); }
        }

        /// <summary>A dialog of the given type that the program shows.</summary>
        public T Dialog<T>() where T : Form
        {
            return WaitFor(() => Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)), typeof(T).Name + " not shown");
        }

        public static TControl Control<TControl>(Form _form, string _name)
        {
            return (TControl)_form.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);
        }

        /// <summary>Waits for a dialog the wizard opened, then cancels it; its texts.</summary>
        public string CloseDialog(Func<Form, bool> _which)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (true)
            {
                string text = Ui(() =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Wizard && f.Visible && _which(f));
                    if (dialog == null)
                        return null;
                    string texts = string.Join(" ", Texts(dialog));
                    dialog.DialogResult = DialogResult.Cancel;
                    return texts;
                });
                if (text != null)
                    return text;
                Assert.True(DateTime.Now < end, "no dialog");
                Thread.Sleep(100);
            }
        }

        private static string[] Texts(Control _control)
        {
            return new[] { _control.Text }.Concat(_control.Controls.Cast<Control>().SelectMany(Texts)).ToArray();
        }

        /// <summary>
        /// Ends the program's message loop (its dialogs' loops first), so that no loop of it is
        /// left to take the display's events from the client's.
        /// </summary>
        public void Dispose()
        {
            if (m_ServerId != null)
            {
                ApplicationBaseClass.Servers.Remove(m_ServerId);
                InvokeControl.SetValue(null, m_PostControl);
            }
            try
            {
                Ui(() => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Wizard && !f.InvokeRequired).ToList()) form.Close(); return 0; });
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (Xunit.Sdk.TrueException)
            {
                // the program had ended
            }
            // A quit that a closing dialog's loop took is sent again, to the program's own loop.
            for (int i = 0; i < 10 && m_Ui.IsAlive; i++)
            {
                try
                {
                    Wizard.BeginInvoke(new Action(() => PostQuitMessage.Invoke(null, new object[] { 0 })));
                }
                catch (InvalidOperationException)
                {
                }
                m_Ui.Join(2000);
            }
            Ended.Add(Wizard);
            Assert.False(m_Ui.IsAlive, "the program's loop did not end");
        }
    }

    /// <summary>The server administration on the route that sets up a new server.</summary>
    public class AdminFixture : AdminProgram
    {
        public AdminFixture() : base(admin::RennoVo.WizardRoute.CreateNewServer)
        {
        }
    }

    [Collection("Client UI")]
    public class AdminWizardTests : IClassFixture<AdminFixture>
    {
        private readonly AdminFixture admin;

        public AdminWizardTests(AdminFixture _fixture)
        {
            admin = _fixture;
        }

        /// <summary>A setting of the test run's environment (the stand-ins' hosts, ports and accounts).</summary>
        internal static string Setting(string _name, string _default)
        {
            string value = Environment.GetEnvironmentVariable(_name);
            return string.IsNullOrEmpty(value) ? _default : value;
        }

        private static string FtpHost { get { return Setting("RENNOVO_FTP_HOST", "127.0.0.1"); } }
        private static int FtpPort { get { return int.Parse(Setting("RENNOVO_FTP_PORT", "2121")); } }
        private static string FtpUser { get { return Setting("RENNOVO_FTP_USER", "rennovo"); } }
        private static string FtpPassword { get { return Setting("RENNOVO_FTP_PASS", "rennovo"); } }
        private static string FtpWebUrl { get { return Setting("RENNOVO_FTP_WEB_URL", "http://127.0.0.1:8090/"); } }

        [Fact]
        public void StartOpensTheWizardOnItsFirstPage()
        {
            Assert.Equal(WizardPage.CreateAdministrationAccount, admin.Page);
            Assert.True(admin.Ui(() => admin.Field<Panel>("UserPanel").Visible));
            Assert.False(admin.Ui(() => admin.Field<Panel>("GroupPanel").Visible));
            // Laid out: the page fills the window above the navigation, its labels and boxes apart
            // from each other inside it, with texts; Next inside the window, below the page.
            admin.Ui(() =>
            {
                Panel page = admin.Field<Panel>("UserPanel");
                Rectangle next = admin.Field<Button>("StartUploadButton").Parent.RectangleToScreen(admin.Field<Button>("StartUploadButton").Bounds);
                Assert.True(admin.Wizard.ClientSize.Width >= 600 && admin.Wizard.ClientSize.Height >= 400);
                Assert.True(admin.Wizard.RectangleToScreen(admin.Wizard.ClientRectangle).Contains(next));
                Assert.True(page.RectangleToScreen(page.ClientRectangle).Bottom <= next.Top);
                Assert.Equal(page.Width, admin.Wizard.ClientSize.Width);
                System.Collections.Generic.List<Control> fields = new[] { "userNameLabel", "UserNameBox", "displayNameLabel", "DisplayNameBox", "emailLabel", "EmailBox", "passwordLabel", "PasswordBox", "confirmPasswordLabel", "ConfirmPasswordBox" }.Select(n => admin.Field<Control>(n)).ToList();
                foreach (Control field in fields)
                {
                    Assert.True(page.ClientRectangle.Contains(field.Bounds), field.Name);
                    Assert.False(fields.Any(other => other != field && other.Bounds.IntersectsWith(field.Bounds)));
                    Assert.NotEqual("", field is Label ? field.Text : "box");
                }
                return 0;
            });
        }

        [Fact]
        public void AdministratorPasswordUnderSixCharactersIsRefusedAndAStrongOneTaken()
        {
            admin.Ui(() =>
            {
                admin.Field<TextBox>("UserNameBox").Text = "admin_short";
                admin.Field<TextBox>("DisplayNameBox").Text = "Admin";
                admin.Field<TextBox>("EmailBox").Text = "admin@example.test";
                admin.Field<TextBox>("PasswordBox").Text = admin.Field<TextBox>("ConfirmPasswordBox").Text = "Ab#12";
                return 0;
            });
            Assert.Contains("(6+)", Refusal());
            Assert.Equal(WizardPage.CreateAdministrationAccount, admin.Page);
            // An empty user id and a password not confirmed are refused too.
            admin.Ui(() => admin.Field<TextBox>("UserNameBox").Text = " ");
            Assert.Equal(GlobalResources.Language.GetString("user_id_field_may_not_be_left_blank"), Refusal());
            admin.Ui(() => admin.Field<TextBox>("UserNameBox").Text = "admin_short");
            admin.Ui(() => admin.Field<TextBox>("PasswordBox").Text = "Secret#2026x");
            Assert.Equal(GlobalResources.Language.GetString("passwords_config_not_match") + " ", Refusal());
            Assert.Equal(WizardPage.CreateAdministrationAccount, admin.Page);

            // A strong password of 6+ characters is taken: on to the group page, then back.
            admin.Ui(() => admin.Field<TextBox>("PasswordBox").Text = admin.Field<TextBox>("ConfirmPasswordBox").Text = "Secret#2026x");
            admin.Wizard.EndInvoke(admin.Start("AdvancePage"));
            Assert.Equal(WizardPage.CreateServiceGroup, admin.Page);
            Assert.Equal("Secret#2026x", admin.Ui(() => admin.Field<TextBox>("LoginPasswordBox").Text));
            admin.Wizard.EndInvoke(admin.Start("GoToPreviousPage"));
            Assert.Equal(WizardPage.CreateAdministrationAccount, admin.Page);
        }

        /// <summary>
        /// The wizard's close button ends the program on its first page and on a later one (the
        /// server test route's server id page).
        /// </summary>
        [Fact]
        public void CloseButtonEndsTheProgramOnTheFirstPageAndALaterOne()
        {
            Server profile = new Server();
            profile.Id = "close_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            profile.HTTPUri = new Uri("http://127.0.0.1:" + AdminProgram.ClosedPort() + "/");
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.CreateNewServer))
                Close(program);
            using (AdminProgram program = new AdminProgram(admin::RennoVo.WizardRoute.ServerTest, profile))
            {
                Assert.Equal(WizardPage.ServerTest, program.Page);
                Close(program);
            }
        }

        private static void Close(AdminProgram _program)
        {
            _program.Wizard.BeginInvoke(new Action(() => _program.Field<Button>("closeButton").PerformClick()));
            AdminProgram.WaitFor(() => _program.Running ? null : "", "the program did not end");
        }

        /// <summary>
        /// The operator editor's pages: each page's boxes inside the page and apart from each
        /// other, and each box's fields inside it and apart.
        /// </summary>
        [Fact]
        public void OperatorEditorLaysEachBoxOutInsideItsPage()
        {
            admin.Ui(() =>
            {
                using (admin::RennoVo.EditUser editor = new admin::RennoVo.EditUser(new User(), new UserGroupList(), true))
                {
                    editor.Show();
                    foreach (TabPage page in AdminProgram.Control<TabControl>(editor, "TabControlParent").TabPages)
                        foreach (Control box in new Control[] { page }.Concat(page.Controls.OfType<GroupBox>()))
                            foreach (Control control in box.Controls)
                            {
                                Assert.True(box.ClientRectangle.Contains(control.Bounds), page.Text + " " + control.Bounds);
                                Assert.False(box.Controls.Cast<Control>().Any(other => other != control && other.Bounds.IntersectsWith(control.Bounds)), control.Bounds.ToString());
                            }
                }
                return 0;
            });
        }

        /// <summary>Next on the first page, whose message box is answered: its text.</summary>
        private string Refusal()
        {
            MessageBoxAnswerer answerer = admin.Ui(() => new MessageBoxAnswerer(DialogResult.OK));
            admin.Start("AdvancePage");
            DateTime end = DateTime.Now.AddSeconds(30);
            while (admin.Ui(() => answerer.Texts.Count) == 0)
            {
                Assert.True(DateTime.Now < end, "no message");
                Thread.Sleep(100);
            }
            admin.Ui(() => { answerer.Dispose(); return 0; });
            return answerer.Texts.Single();
        }

        [Fact]
        public void WrongFtpPasswordIsRefused()
        {
            // The FTP page's connection test (its folder box's validation), with the account typed.
            FTPServerUpload.FTPHelper = null;
            admin.Ui(() =>
            {
                admin.Field<TextBox>("FtpHostBox").Text = FtpHost;
                admin.Field<NumericUpDown>("ftpPortUpDown").Value = FtpPort;
                admin.Field<TextBox>("FtpUserBox").Text = FtpUser;
                admin.Field<TextBox>("FtpPasswordBox").Text = FtpPassword + "-wrong";
                typeof(AdminWizard).GetField("SelectedServer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(admin.Wizard, new Server());
                return 0;
            });
            IAsyncResult refused = admin.Start("validate_ftp");
            Assert.Contains("530", admin.CloseDialog(f => f is FtpConnector));
            Assert.False((bool)admin.Wizard.EndInvoke(refused));

            admin.Ui(() => admin.Field<TextBox>("FtpPasswordBox").Text = FtpPassword);
            Assert.True((bool)admin.Wizard.EndInvoke(admin.Start("validate_ftp")));
        }

        /// <summary>
        /// A new server from the wizard's classes: the web application extracted with its
        /// configuration file, uploaded by FTP and its folder's permissions set, the database
        /// tested and its tables made, the administrator and group sent, the profile saved; the
        /// operator client's logon to it as that administrator.
        /// </summary>
        [Fact]
        public void NewServerIsSetUpAndItsAdministratorLogsOn()
        {
            string folder = "rv" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DirectoryInfo local = new DirectoryInfo(Path.Combine(Path.GetTempPath(), folder));
            Server server = new Server();
            server.Id = folder;
            server.FTPHost = FtpHost;
            server.FTPPort = FtpPort;
            server.FTPUser = FtpUser;
            server.FTPPassive = true;
            server.LocalDirectory = local;
            server.Location = ServerLocation.FTPRemote;
            server.HTTPUri = new Uri(new Uri(FtpWebUrl), folder + "/");
            server.PHPSiteConfiguration = server.PHPServerConfiguration.GetSiteConfiguration();
            server.PHPServerConfiguration.Add(server.HTTPUri.Host, server.PHPSiteConfiguration);
            ApplicationBaseClass.CurrentServer = server;

            Assert.Equal(local.FullName, new WebApplication().Extract(local, false));
            Assert.True(File.Exists(Path.Combine(local.FullName, "index.php")));
            SystemFunctions.CreateFile(Base64.Encode(server.PHPServerConfiguration.GetPHP(false, server.PHPSiteConfiguration, null)), Path.Combine(local.FullName, "config.inc.php"), Encoding.Default);
            Assert.Contains("$_CONFIG['client_polling_frequency'] = '" + server.PHPSiteConfiguration.PollFrequencyClients + "';", Base64.Decode(File.ReadAllText(Path.Combine(local.FullName, "config.inc.php"))));

            FTPServerUpload upload = new FTPServerUpload("/" + folder + "/", FtpUser, FtpPassword, server, admin::RennoVo.WizardRoute.CreateNewServer, null, FileTransferType.FTP);
            ManualResetEvent uploaded = new ManualResetEvent(false);
            Exception error = null;
            upload.onEnd += delegate { uploaded.Set(); };
            upload.onError += delegate (Exception e) { error = e; uploaded.Set(); };
            upload.StartTransmitAsync();
            Assert.True(uploaded.WaitOne(60000), "upload not done");
            Assert.Null(error);
            int permissions = 0;
            upload.onPermissionSet += delegate (Rebex.Net.FtpResponse response, string key) { Assert.Equal(200, response.Code); permissions++; };
            upload.SetCHMOD();
            Assert.Equal(1 + upload.Folders.Count, permissions);

            DatabaseSetup database = new DatabaseSetup();
            database.Server = server;
            database.DatabaseProperties.Host = Setting("RENNOVO_DB_HOST", "127.0.0.1");
            database.DatabaseProperties.User = Setting("RENNOVO_DB_USER", "rennovo");
            database.DatabaseProperties.DatabaseName = Setting("RENNOVO_DB_NAME", "rennovo");
            database.DatabaseProperties.Prefix = "nw_";
            database.DatabaseProperties.Password = "wrong-password";
            Assert.False(database.TestDatabase());
            database.DatabaseProperties.Password = Setting("RENNOVO_DB_PASS", "rennovo");
            Assert.True(database.TestDatabase());
            Assert.True(database.CreateTables());
            Assert.True(database.DatabaseProperties.Validated);

            PhpConfig site = server.PHPSiteConfiguration;
            site.DatabaseHost = database.DatabaseProperties.Host;
            site.DatabaseUser = database.DatabaseProperties.User;
            site.DatabasePassword = database.DatabaseProperties.Password;
            site.DatabaseName = database.DatabaseProperties.DatabaseName;
            site.DatabasePrefix = database.DatabaseProperties.Prefix;
            server.RegisteredUsers = new UserList();
            server.RegisteredGroups = new UserGroupList();
            server.RegisteredGroups.Add("support", new UserGroup(UserGroupType.Group, "support", "Support", new Timestamp(), "Support", true, true, true, new LanguageList()));
            server.RegisteredUsers.Add("admin", new User("admin", "admin_" + folder, "Administrator", new System.Collections.Generic.List<string> { "support" }, MD5Functions.MD5Encode("Secret#2026x"), UserLevel.Administrator) { Fullname = "Administrator" });
            Assert.True(Protocol.SetServerConfig("admin_" + folder, "Secret#2026x", server, true, null, null));

            ApplicationBaseClass.Servers.Add(server.Id, server);
            try
            {
                ApplicationBaseClass.SaveServerProfiles();
                Assert.Contains(folder, File.ReadAllText(ApplicationBaseClass.PersonalFolder + @"\serverprofiles.dat"));
            }
            finally
            {
                ApplicationBaseClass.Servers.Remove(server.Id);
                ApplicationBaseClass.SaveServerProfiles();
            }
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, LogonTests.Logon(server.GetServerResponseURI(), "admin_" + folder, "Secret#2026x"));
            Assert.Equal(ServerResponseUser.LogonResponseInvalidAccount, LogonTests.Logon(server.GetServerResponseURI(), "admin_" + folder, "wrong"));
        }
    }
}
