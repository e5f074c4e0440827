using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZALVATRA.Web;

namespace RennoVo.Tests
{
    /// <summary>
    /// The operator client as Program.Main starts it (settings, profiles, main window, message
    /// loop), on a thread of its own, so that a test waits on its own thread while the client
    /// works: its posts end on the window's thread, and a modal dialog (the trial notice after a
    /// logon) runs its loop there without blocking the test. The test acts through Invoke, as
    /// the operator would through the window.
    /// </summary>
    public class ClientFixture : IDisposable
    {
        public MainForm Form;

        public ClientFixture()
        {
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            // The tests' waits hold pool threads, and Mono's web requests run on the pool: enough
            // threads from the start, so that a request does not wait for the pool to grow.
            ThreadPool.SetMinThreads(64, 64);
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(delegate ()
            {
                ApplicationBaseClass.SetConfigFolder();
                GlobalClass.Config = new ClientConfiguration(GlobalClass.ConfigFile);
                ApplicationBaseClass.LoadServerProfiles();
                Form = new MainForm();
                GlobalClass.MainWindow = Form;
                // Mono's WindowsFormsSynchronizationContext posts (WebClient's work and
                // completions) to one control, of the thread that made the first; each test
                // client has a window thread of its own, so the client's thread takes it over.
                Control poster = new Control();
                poster.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, poster);
                Form.Shown += delegate { shown.Set(); };
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(60000), "main window not shown");
            // The start's own work (map, start page, last profile) is done before a test picks
            // its profile.
            Assert.True(WaitFor(() => Form.Center.GeoLocator != null, 20), "start not done");
            Thread.Sleep(500);
            // The operator of these tests has turned idle away off; the idle test turns it on.
            GlobalClass.Config.AutoAwayTime = -1;
        }

        public T Ui<T>(Func<T> _function)
        {
            return (T)Form.Invoke(_function);
        }

        public void Ui(Action _action)
        {
            Form.Invoke(_action);
        }

        public T Field<T>(string _name)
        {
            return (T)typeof(MainForm).GetField(_name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>Clicks a menu, toolbar or tray item of the main window.</summary>
        public void Click(string _item)
        {
            Ui(() => Field<ToolStripItem>(_item).PerformClick());
        }

        /// <summary>
        /// Waits until the condition (checked on the window's thread) holds. Meanwhile it closes
        /// the trial notice, as an operator would. An error report (ErrorForm, which ends the
        /// program when closed) fails the test with its text.
        /// </summary>
        public bool WaitFor(Func<bool> _condition, int _seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(_seconds);
            while (true)
            {
                bool done = Ui(() =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                        if (dialog is TrialVersionInfo && dialog.Visible)
                            dialog.Close();
                    ErrorForm error = Application.OpenForms.OfType<ErrorForm>().FirstOrDefault(f => f.Visible);
                    if (error != null)
                        throw new InvalidOperationException("error report: " + string.Join(" ", Texts(error).Where(t => t.Contains("Exception"))));
                    return _condition();
                });
                if (done)
                    return true;
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(100);
            }
        }

        internal static IEnumerable<string> Texts(Control _control)
        {
            yield return _control.Text;
            foreach (Control child in _control.Controls)
                foreach (string text in Texts(child))
                    yield return text;
        }

        /// <summary>The texts of the system log's entries.</summary>
        public List<string> SystemLog()
        {
            return Ui(() => Form.BottomControl.SystemLog.Controls.OfType<ListView>().First().Items.Cast<ListViewItem>().Select(i => i.Text).ToList());
        }

        public void Dispose()
        {
            Ui(() =>
            {
                Form.Dispose();
                Application.ExitThread();
            });
        }
    }

    /// <summary>
    /// A stand-in of the server of its own (php -S on a free port, same database as the one
    /// stubs/server/start.sh started), with settings of its own; it can be stopped and started
    /// again, and counts the posts it answered.
    /// </summary>
    public class StandInServer : IDisposable
    {
        public readonly int Port;
        private readonly string m_Folder;
        private readonly string m_Config;
        private Process m_Php;
        private int m_Posts;

        /// <summary>The stand-ins' folder (stubs) of the checkout the tests were built in.</summary>
        internal static string Stubs
        {
            get
            {
                string dir = Path.GetDirectoryName(new Uri(typeof(StandInServer).Assembly.CodeBase).LocalPath);
                while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "server", "index.php")))
                    dir = Path.GetDirectoryName(dir);
                Assert.NotNull(dir);
                return Path.Combine(dir, "stubs");
            }
        }

        public StandInServer(Dictionary<string, string> _settings)
        {
            m_Folder = Path.Combine(Stubs, "server");
            string config = File.ReadAllText(Path.Combine(m_Folder, "config.inc.php")).Replace("?>", string.Empty);
            foreach (KeyValuePair<string, string> setting in _settings)
                config = Regex.Replace(config, @"\$_CONFIG\['" + setting.Key + @"'\][^\n]*\n", string.Empty) + "$_CONFIG['" + setting.Key + "'] = '" + setting.Value + "';\n";
            m_Config = Path.Combine(Path.GetTempPath(), "rennovo-standin-" + Guid.NewGuid().ToString("N") + ".php");
            File.WriteAllText(m_Config, config + "?>\n");
            Port = FreePort();
            Start();
        }

        /// <summary>A port on 127.0.0.1 that nothing listens on now.</summary>
        internal static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public Uri Uri
        {
            get { return new Uri("http://127.0.0.1:" + Port + "/"); }
        }

        /// <summary>Runs a script of the stand-in's folder (add_operator.php, ...) on its settings.</summary>
        public void Run(string _script, params string[] _arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("php", "\"" + Path.Combine(m_Folder, _script) + "\" " + string.Join(" ", _arguments));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["RENNOVO_SERVER_CONFIG"] = m_Config;
            using (Process script = Process.Start(start))
            {
                script.StandardOutput.ReadToEnd();
                script.WaitForExit();
                Assert.Equal(0, script.ExitCode);
            }
        }

        public int Posts
        {
            get { return m_Posts; }
        }

        public void Start()
        {
            ProcessStartInfo start = new ProcessStartInfo("php", "-S 127.0.0.1:" + Port + " -t \"" + m_Folder + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardError = start.RedirectStandardOutput = true;
            start.EnvironmentVariables["RENNOVO_SERVER_CONFIG"] = m_Config;
            m_Php = Process.Start(start);
            m_Php.ErrorDataReceived += (sender, e) => { if (e.Data != null && e.Data.Contains("]: POST /")) Interlocked.Increment(ref m_Posts); };
            m_Php.OutputDataReceived += (sender, e) => { };
            m_Php.BeginErrorReadLine();
            m_Php.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", Port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Assert.True(false, "php -S did not start");
        }

        public void Stop()
        {
            if (m_Php != null && !m_Php.HasExited)
            {
                m_Php.Kill();
                m_Php.WaitForExit(10000);
            }
            m_Php = null;
        }

        public void Dispose()
        {
            Stop();
            File.Delete(m_Config);
        }
    }

    /// <summary>
    /// The operator client against the server stand-in: log on (the logon
    /// dialog, the server's logon codes), the poll loop and its failure path, the status from
    /// menu, toolbar and tray, idle away, log off, relogin and exit. What the client did is
    /// checked at the stand-in (its answers to posts of the test); the operators are in
    /// ProtocolTests.operators.
    /// </summary>
    [Collection("Client UI")]
    public class LogonTests : IClassFixture<ClientFixture>, IDisposable
    {
        private readonly ClientFixture client;

        public LogonTests(ClientFixture _fixture)
        {
            client = _fixture;
            // Each test starts logged off, whatever the one before left.
            if (client.Ui(() => GlobalClass.Status) == LogonStatus.LoggedOn)
                LogoffBy("statusOfflineMenuItem");
            Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.Ready, 20), "not logged off");
        }

        /// <summary>
        /// Each test ends logged off, without the tests' profile in the client's list.
        /// </summary>
        public void Dispose()
        {
            if (client.Ui(() => GlobalClass.Status) == LogonStatus.LoggedOn)
                client.Click("statusOfflineMenuItem");
            client.WaitFor(() => GlobalClass.Status == LogonStatus.Ready, 20);
            client.Ui(() => ApplicationBaseClass.Servers.Remove("LogonTests"));
        }

        internal static Uri SharedUri
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("RENNOVO_SERVER_URL");
                return new Uri(string.IsNullOrEmpty(url) ? "http://127.0.0.1:8089/" : url);
            }
        }

        #region The stand-in's view
        /// <summary>Posts as the programs do; the answer's code and document.</summary>
        internal static ServerResponseUser Post(Uri _uri, ServerPostConnection _connection)
        {
            WebConnection web = new WebConnection(_uri, _connection.GetPostValues(), "RennoVo tests");
            WebConnectionArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            web.OnEnd += delegate (object sender, WebConnectionArgs e) { result = e; done.Set(); };
            web.StartAsync(_connection);
            Assert.True(done.WaitOne(20000), "no answer");
            Assert.Null(result.Error);
            ServerResponseUser response = new ServerResponseUser(result.ResultString, _connection);
            response.GetResponseCode();
            return response;
        }

        internal static int Logon(Uri _uri, string _user, string _password)
        {
            return Post(_uri, new ServerPostConnection(_user, _password, "5.2.0.0", ServerAction.Logon)).ResponseCode;
        }

        /// <summary>Ends the operator's session at the stand-in, whatever it is.</summary>
        internal static void Logoff(Uri _uri, string _user, string _password)
        {
            ServerPostConnection connection = new ServerPostConnection(_user, _password, ServerAction.Listen);
            connection.AfterPollAction = AfterPollAction.LogOff;
            connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, ((int)UserStatus.Offline).ToString());
            Post(_uri, connection);
        }

        /// <summary>True when the stand-in holds a session of the operator (a poll of the test is answered).</summary>
        internal static bool HasSession(Uri _uri, string _user, string _password)
        {
            return Post(_uri, new ServerPostConnection(_user, _password, ServerAction.Listen)).ResponseCode != ServerResponseUser.LogonResponseSignOffRequest;
        }

        /// <summary>
        /// The operator's status as the stand-in shows it to another operator (client_watch,
        /// logged on by the test).
        /// </summary>
        private static UserStatus StatusAtServer(Uri _uri, string _user)
        {
            ServerPostConnection poll = new ServerPostConnection("client_watch", "watch-pass", ServerAction.Listen);
            poll.AppendHashcodes(new ServerHashcodes());
            XmlNode node = Post(_uri, poll).Xml.SelectSingleNode("/response/operators/operator[@id='" + Base64.Encode(_user) + "']");
            return (UserStatus)uint.Parse(Base64.Decode(node.Attributes["status"].InnerText));
        }

        internal static bool Eventually(Func<bool> _condition, int _seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(_seconds);
            while (!_condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(200);
            }
            return true;
        }
        #endregion

        #region The operator's actions
        /// <summary>
        /// A server profile of the tests pointing at the given stand-in, in the client's profile
        /// list (as ServerSelect adds them).
        /// </summary>
        internal Server Profile(Uri _uri)
        {
            return client.Ui(() =>
            {
                Server server = ApplicationBaseClass.Servers.Values.FirstOrDefault(s => s.Id == "LogonTests");
                if (server == null)
                {
                    server = new Server();
                    server.Id = "LogonTests";
                    ApplicationBaseClass.Servers.Add(server.Id, server);
                }
                server.HTTPUri = _uri;
                return server;
            });
        }

        /// <summary>
        /// Logs on as the operator does: a status item opens the logon dialog (or the dialog is
        /// open; the main window owns it), the profile, name and password are entered and OK
        /// clicked. Waits until the
        /// client is logged on or back at the dialog.
        /// </summary>
        internal bool LogonWithMask(Server _profile, string _user, string _password)
        {
            Assert.Equal(LogonStatus.Ready, client.Ui(() => GlobalClass.Status));
            if (!client.Ui(() => Application.OpenForms.OfType<LoginMask>().Any(f => f.Visible && f.Owner == client.Form)))
            {
                client.Ui(() =>
                {
                    ApplicationBaseClass.CurrentServer = null;
                    GlobalClass.CurrentUser = null;
                });
                client.Click("statusOnlineMenuItem");
            }
            LoginMask mask = null;
            Assert.True(client.WaitFor(() => (mask = Application.OpenForms.OfType<LoginMask>().FirstOrDefault(f => f.Visible && f.Owner == client.Form)) != null, 10), "no logon dialog");
            Assert.True(client.Ui(() =>
            {
                ComboBox servers = mask.Controls.OfType<ComboBox>().First();
                if (servers.Items.IndexOf(_profile.Id) < 0)
                    return false;
                servers.SelectedIndex = servers.Items.IndexOf(_profile.Id);
                mask.Controls.OfType<TextBox>().First(t => !t.UseSystemPasswordChar).Text = _user;
                mask.Controls.OfType<TextBox>().First(t => t.UseSystemPasswordChar).Text = _password;
                mask.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                return true;
            }), "profile not in the logon dialog");
            Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.LoggedOn || (GlobalClass.Status == LogonStatus.Ready && mask.Visible), 20), "logon did not end");
            return client.Ui(() => GlobalClass.Status == LogonStatus.LoggedOn);
        }

        /// <summary>Logs off by the given offline item and waits until the client is logged off.</summary>
        internal void LogoffBy(string _item)
        {
            client.Click(_item);
            Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.Ready, 20), "logoff did not end");
        }

        private bool LogContains(string _key)
        {
            string text = GlobalResources.Language.GetString(_key);
            return client.SystemLog().Any(t => t.Contains(text));
        }
        #endregion

        [Fact]
        public void RightPasswordLogsOnAndLogoffEndsTheSession()
        {
            Logoff(SharedUri, "client_logon", "logon-pass");
            Assert.True(LogonWithMask(Profile(SharedUri), "client_logon", "logon-pass"));
            Assert.Contains("LogonTests", client.Ui(() => client.Form.Text));
            // The stand-in holds the client's session: another logon is refused as already
            // online, and the client's polls go on.
            Assert.Equal(ServerResponseUser.LogonResponseAlreadyOnline, Logon(SharedUri, "client_logon", "logon-pass"));
            Assert.True(client.WaitFor(() => DataBox.Hashcodes.All.Length == 32, 20), "no poll answered");

            LogoffBy("statusOfflineMenuItem");
            Assert.False(HasSession(SharedUri, "client_logon", "logon-pass"));
            Assert.Null(client.Ui(() => ApplicationBaseClass.CurrentServer));
        }

        [Fact]
        public void RefusedLogonsAreToldAndTheDialogOpensAgain()
        {
            Server profile = Profile(SharedUri);
            Logoff(SharedUri, "client_logon", "logon-pass");
            Assert.False(LogonWithMask(profile, "client_logon", "wrong-pass"));
            Assert.True(client.WaitFor(() => LogContains("LOGON_RESPONSE_INVALID_ACCOUNT"), 5));
            Assert.False(HasSession(SharedUri, "client_logon", "logon-pass"));

            Assert.False(LogonWithMask(profile, "proto_off", "off-pass"));
            Assert.True(client.WaitFor(() => LogContains("LOGON_RESPONSE_DEACTIVATED"), 5));

            // Online from elsewhere (the test's own logon) within the timeout.
            Logoff(SharedUri, "client_online", "online-pass");
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon(SharedUri, "client_online", "online-pass"));
            try
            {
                Assert.False(LogonWithMask(profile, "client_online", "online-pass"));
                Assert.True(client.WaitFor(() => LogContains("LOGON_RESPONSE_ALREADY_ONLINE"), 5));
            }
            finally
            {
                Logoff(SharedUri, "client_online", "online-pass");
            }

            // With the right password the same dialog logs on.
            Assert.True(LogonWithMask(profile, "client_logon", "logon-pass"));
            LogoffBy("trayOfflineMenuItem");
        }

        [Fact]
        public void LogonCodesEachHaveTheirMessage()
        {
            Dictionary<int, string> codes = new Dictionary<int, string>
            {
                { ServerResponseUser.LogonResponseInvalidAccount, "LOGON_RESPONSE_INVALID_ACCOUNT" },
                { ServerResponseUser.LogonResponseAlreadyOnline, "LOGON_RESPONSE_ALREADY_ONLINE" },
                { ServerResponseUser.LogonResponseDeactivated, "LOGON_RESPONSE_DEACTIVATED" },
                { ServerResponseUser.LogonResponsePasswordChangeNeeded, "LOGON_RESPONSE_PASSWORD_CHANGE" },
                { ServerResponseUser.LogonResponseOnlyAdmin, "LOGON_RESPONSE_ONLY_ADMIN" },
                { ServerResponseUser.LogonResponseAdminInUse, "LOGON_RESPONSE_ADMIN_IN_USE" },
                { ServerResponseUser.LogonResponseOldPhpVersion, "LOGON_RESPONSE_OLD_PHP" },
                { ServerResponseUser.LogonResponseSafeMode, "LOGON_RESPONSE_SAFE_MODE" },
                { ServerResponseUser.LogonResponseCHMOD, "LOGON_RESPONSE_CHMOD" },
                { ServerResponseUser.LogonResponseDB, "LOGON_RESPONSE_DB" },
                { ServerResponseUser.LogonResponseHTTPS, "LOGON_RESPONSE_HTTPS" },
                { -1, "LOGON_RESPONSE_UNKNOWN" },
            };
            foreach (KeyValuePair<int, string> code in codes)
            {
                ServerPostConnection connection = new ServerPostConnection("x", "y", ServerAction.Logon);
                connection.ServerResponse = new ServerResponse("<!--" + code.Key + "--><response/>", connection);
                connection.ServerResponse.GetResponseValue();
                WebConnectionArgs args = new WebConnectionArgs();
                args.UserState = connection;
                string text = GlobalResources.Language.GetString(code.Value);
                Assert.False(string.IsNullOrEmpty(text), code.Value);
                int before = client.SystemLog().Count(t => t.Contains(text));
                Assert.False(client.Ui(() => LoginMask.HandleValidationResult(args)), code.Value);
                Assert.True(client.WaitFor(() => client.SystemLog().Count(t => t.Contains(text)) > before, 5), code.Value);
            }

            ServerPostConnection accepted = new ServerPostConnection("x", "y", ServerAction.Logon);
            accepted.ServerResponse = new ServerResponse("<!--1--><response/>", accepted);
            accepted.ServerResponse.GetResponseValue();
            WebConnectionArgs ok = new WebConnectionArgs();
            ok.UserState = accepted;
            Assert.True(client.Ui(() => LoginMask.HandleValidationResult(ok)));

            WebConnectionArgs failed = new WebConnectionArgs();
            failed.UserState = accepted;
            failed.Error = new WebException("refused");
            Assert.False(client.Ui(() => LoginMask.HandleValidationResult(failed)));
            Assert.True(client.WaitFor(() => LogContains("LOGON_RESPONSE_NO_CONNECTION"), 5));
        }

        [Fact]
        public void HashcodesOfAPollMakeTheServerSendNothingNew()
        {
            Logoff(SharedUri, "client_poll", "poll-pass");
            Assert.True(LogonWithMask(Profile(SharedUri), "client_poll", "poll-pass"));
            try
            {
                Assert.True(client.WaitFor(() => DataBox.Hashcodes.All.Length == 32 && DataBox.Hashcodes.InternUsers.Length == 32 && DataBox.Hashcodes.Config.Length == 32, 20));
                Assert.Matches("^[0-9a-f]{32}$", client.Ui(() => DataBox.Hashcodes).All);
                // A poll with the hashcodes the client holds gets no area back (once the client's
                // own poll has caught up with what other tests change at the server).
                Assert.True(Eventually(() =>
                {
                    ServerPostConnection poll = new ServerPostConnection("client_poll", "poll-pass", ServerAction.Listen);
                    poll.AppendHashcodes(client.Ui(() => DataBox.Hashcodes));
                    return !Post(SharedUri, poll).Xml.DocumentElement.HasChildNodes;
                }, 20), "areas sent again");
                // The poll interval comes from the server's site configuration.
                Assert.Equal(5, client.Ui(() => ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.PollFrequencyClients));
            }
            finally
            {
                LogoffBy("offlineMenuItem");
            }
        }

        [Fact]
        public void StatusChangesFromMenuToolbarAndTrayReachTheServer()
        {
            Logoff(SharedUri, "client_watch", "watch-pass");
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon(SharedUri, "client_watch", "watch-pass"));
            Logoff(SharedUri, "client_status", "status-pass");
            try
            {
                Assert.True(LogonWithMask(Profile(SharedUri), "client_status", "status-pass"));
                // The logon carries the status the operator starts with.
                UserStatus start = client.Ui(() => client.Field<UserStatus>("currentUserStatus"));
                Assert.True(Eventually(() => StatusAtServer(SharedUri, "client_status") == start, 10), "status of the logon");

                client.Click("invisibleMenuItem");
                Assert.True(Eventually(() => StatusAtServer(SharedUri, "client_status") == UserStatus.Busy, 10), "busy from the menu");
                client.Click("statusAwayMenuItem");
                Assert.True(Eventually(() => StatusAtServer(SharedUri, "client_status") == UserStatus.Away, 10), "away from the toolbar");
                client.Click("trayOnlineMenuItem");
                Assert.True(Eventually(() => StatusAtServer(SharedUri, "client_status") == UserStatus.Online, 10), "online from the tray");

                // Idle away: no input for longer than the time set, then input again (the time
                // set longer than the idle time).
                client.Ui(() => GlobalClass.Config.AutoAwayTime = 0);
                Assert.True(Eventually(() => StatusAtServer(SharedUri, "client_status") == UserStatus.Away, 15), "idle away");
                Assert.True(client.Ui(() => client.Field<ToolStripMenuItem>("awayMenuItem").Checked));
                client.Ui(() => GlobalClass.Config.AutoAwayTime = 100000);
                Assert.True(Eventually(() => StatusAtServer(SharedUri, "client_status") == UserStatus.Online, 15), "back from idle");

                LogoffBy("trayOfflineMenuItem");
                Assert.Equal(UserStatus.Offline, StatusAtServer(SharedUri, "client_status"));
            }
            finally
            {
                client.Ui(() => GlobalClass.Config.AutoAwayTime = -1);
                Logoff(SharedUri, "client_watch", "watch-pass");
            }
        }

        [Fact]
        public void PollsGoOnAndSurviveTheServerGoingDownAndUp()
        {
            using (StandInServer server = new StandInServer(new Dictionary<string, string> { { "client_polling_frequency", "1" }, { "timeout_clients", "3" } }))
            {
                Logoff(server.Uri, "client_poll", "poll-pass");
                Assert.True(LogonWithMask(Profile(server.Uri), "client_poll", "poll-pass"));
                try
                {
                    int posts = server.Posts;
                    Assert.True(Eventually(() => server.Posts >= posts + 3, 10), "polls do not go on");

                    server.Stop();
                    int logged = client.SystemLog().Count;
                    // Once no post got through for longer than timeout and poll frequency, each
                    // failed poll is logged; from the fourth failure on the hashcodes are dropped,
                    // so that the server sends everything again. The client stays logged on.
                    Assert.True(client.WaitFor(() => client.Field<bool>("pollFailed") && client.SystemLog().Count > logged, 20), "failure not logged");
                    Assert.True(client.WaitFor(() => client.Field<int>("pollFailureCount") > 3 && DataBox.Hashcodes.All == string.Empty, 20));
                    Assert.Equal(LogonStatus.LoggedOn, client.Ui(() => GlobalClass.Status));

                    server.Start();
                    posts = server.Posts;
                    Assert.True(Eventually(() => server.Posts >= posts + 2, 15), "polls do not resume");
                    Assert.True(client.WaitFor(() => !client.Field<bool>("pollFailed") && client.Field<int>("pollFailureCount") == 0 && DataBox.Hashcodes.All.Length == 32, 10));
                    Assert.True(HasSession(server.Uri, "client_poll", "poll-pass"));
                }
                finally
                {
                    LogoffBy("statusOfflineMenuItem");
                }
                Assert.False(HasSession(server.Uri, "client_poll", "poll-pass"));
            }
        }

        [Fact]
        public void ServerSignsOffAnOperatorIdleForTooLong()
        {
            using (StandInServer server = new StandInServer(new Dictionary<string, string> { { "client_polling_frequency", "1" }, { "max_idle_time", "2" } }))
            {
                Logoff(server.Uri, "client_idle", "idle-pass");
                Assert.True(LogonWithMask(Profile(server.Uri), "client_idle", "idle-pass"));
                try
                {
                    client.Ui(() => GlobalClass.Config.AutoAwayTime = 0);
                    Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.Ready, 20), "not signed off");
                    Assert.True(LogContains("ID_900"));
                    Assert.False(HasSession(server.Uri, "client_idle", "idle-pass"));
                }
                finally
                {
                    client.Ui(() => GlobalClass.Config.AutoAwayTime = -1);
                    if (client.Ui(() => GlobalClass.Status) == LogonStatus.LoggedOn)
                        LogoffBy("statusOfflineMenuItem");
                }
            }
        }

        [Fact]
        public void ReloginLogsOffAndOpensTheLogonDialog()
        {
            Server profile = Profile(SharedUri);
            Logoff(SharedUri, "client_logon", "logon-pass");
            Assert.True(LogonWithMask(profile, "client_logon", "logon-pass"));
            client.Click("programExtraMenuItem1");
            Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.Ready && Application.OpenForms.OfType<LoginMask>().Any(f => f.Visible && f.Owner == client.Form), 20), "no relogin dialog");
            Assert.False(HasSession(SharedUri, "client_logon", "logon-pass"));
            Assert.True(LogonWithMask(profile, "client_logon", "logon-pass"));
            Assert.True(HasSession(SharedUri, "client_logon", "logon-pass"));
            LogoffBy("statusOfflineMenuItem");
        }

        [Fact]
        public void ExitLogsOffFirst()
        {
            // Exit ends the process, so it runs in a program of its own started as Program.Main
            // starts the client, logged on through the status menu with the profile selected.
            Logoff(SharedUri, "client_exit", "exit-pass");
            string assembly = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            string folder = Path.GetDirectoryName(assembly);
            System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters(new[] { assembly, Path.Combine(folder, "RennoVo.dll"), "System.Windows.Forms.dll", "System.dll" }, Path.Combine(folder, "ExitLogoffProbe.exe"));
            parameters.GenerateExecutable = true;
            string source = @"using System; using System.Reflection; using System.Windows.Forms; using RennoVo;
class ExitLogoffProbe { [STAThread] static void Main(string[] args) {
  ApplicationBaseClass.SetConfigFolder(); GlobalClass.Config = new ClientConfiguration(GlobalClass.ConfigFile); ApplicationBaseClass.LoadServerProfiles();
  Server server = new Server(); server.Id = ""ExitLogoffProbe""; server.HTTPUri = new Uri(args[0]); server.Selected = true;
  foreach (Server other in ApplicationBaseClass.Servers.Values) other.Selected = false;
  ApplicationBaseClass.Servers.Add(server.Id, server);
  User user = new User(""client_exit""); user.Username = ""client_exit""; user.Password = ""exit-pass""; user.Type = UserType.Internal; GlobalClass.CurrentUser = user;
  MainForm form = new MainForm(); GlobalClass.MainWindow = form;
  bool online = false;
  Timer timer = new Timer(); timer.Interval = 300;
  timer.Tick += delegate {
    if (!online && ApplicationBaseClass.CurrentServer != null) { online = true; Item(form, ""statusOnlineMenuItem"").PerformClick(); }
    else if (online && GlobalClass.Status == LogonStatus.LoggedOn) { timer.Stop(); Console.WriteLine(""LOGGEDON""); Item(form, ""exitMenuItem"").PerformClick(); } };
  timer.Start();
  Application.Run(form); Environment.Exit(3); }
  static ToolStripItem Item(MainForm form, string name) { return (ToolStripItem)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form); } }";
            System.CodeDom.Compiler.CompilerResults compiled = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(parameters, source);
            Assert.False(compiled.Errors.HasErrors, string.Join("\n", compiled.Errors.Cast<System.CodeDom.Compiler.CompilerError>().Select(e => e.ToString())));

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + compiled.PathToAssembly + "\" " + SharedUri.AbsoluteUri);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process probe = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> output = probe.StandardOutput.ReadToEndAsync();
                if (!probe.WaitForExit(60000))
                {
                    probe.Kill();
                    Assert.True(false, "the program did not end");
                }
                Assert.Contains("LOGGEDON", output.Result);
                Assert.Equal(0, probe.ExitCode);
            }
            Assert.False(HasSession(SharedUri, "client_exit", "exit-pass"));
        }
    }
}
