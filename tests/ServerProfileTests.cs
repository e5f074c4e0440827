using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RennoVo.Tests
{
    /// <summary>
    /// Answers the message boxes that open while it lives (under Mono a MessageBox is a form of
    /// its own, MessageBox.MessageBoxForm, run modally on this thread) and keeps their texts.
    /// Its timer ticks in the modal loop of the message box.
    /// </summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly Timer m_Timer = new Timer();
        private readonly HashSet<Form> m_Answered = new HashSet<Form>();
        public readonly List<string> Texts = new List<string>();

        public MessageBoxAnswerer(DialogResult _answer)
        {
            m_Timer.Interval = 50;
            m_Timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible || !m_Answered.Add(form))
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.DialogResult = _answer;
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }

    /// <summary>
    /// Forms on two test threads at once crash Mono's X11 driver now and then: the profile tests
    /// run after the parallel ones, alone.
    /// </summary>
    [CollectionDefinition("Server profiles", DisableParallelization = true)]
    public class ServerProfileCollection
    {
    }

    /// <summary>
    /// Server profiles added, edited and deleted where the client chooses its server
    /// (ServerInformations, ServerSelect, EditProxy on ApplicationBaseClass.Servers), saved in the
    /// personal folder and read back by a fresh start; and the rules the profiles dialog keeps.
    /// The stand-in (stubs/server) answers the connection test at RENNOVO_SERVER_URL.
    /// </summary>
    [Collection("Server profiles")]
    public class ServerProfileTests
    {
        private static Uri StandIn
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("RENNOVO_SERVER_URL");
                return new Uri(string.IsNullOrEmpty(url) ? "http://127.0.0.1:8089/" : url);
            }
        }

        private static T Field<T>(object _form, string _name)
        {
            return (T)_form.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);
        }

        private static void Handler(object _form, string _name)
        {
            _form.GetType().GetMethod(_name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The dialog shown (not modal) and filled as the operator fills it.
        /// </summary>
        private static ServerInformations Dialog(ServerList _servers, Server _server, string _name, string _scheme, string _hostAndPath, int _port)
        {
            ServerInformations dialog = new ServerInformations(_servers, _server, _server != null);
            dialog.Show();
            Application.DoEvents();
            dialog.ServerName = _name;
            Field<ComboBox>(dialog, "cbScheme").Text = _scheme;
            dialog.HTTPHost = _hostAndPath;
            Field<NumericUpDown>(dialog, "nudPort").Value = _port;
            return dialog;
        }

        /// <summary>
        /// OK in the dialog; the message boxes it opens are answered with _answer.
        /// </summary>
        private static List<string> Ok(ServerInformations _dialog, DialogResult _answer)
        {
            using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(_answer))
            {
                Handler(_dialog, "btOk_Click");
                return answerer.Texts;
            }
        }

        private static string Text(string _key)
        {
            return GlobalResources.Language.GetString(_key);
        }

        /// <summary>
        /// A start of the client in a process of its own, as Program.Main reads the profiles; it
        /// writes each profile's configuration string and then the logon dialog's server list.
        /// </summary>
        internal static string[] FreshStart()
        {
            string client = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            string folder = Path.GetDirectoryName(client);
            CompilerParameters parameters = new CompilerParameters(new[] { client, Path.Combine(folder, "RennoVo.dll"), "System.Windows.Forms.dll", "System.dll" }, Path.Combine(folder, "ProfilesProbe.exe"));
            parameters.GenerateExecutable = true;
            string source = @"using System; using System.Reflection; using System.Windows.Forms; using RennoVo;
class ProfilesProbe { [STAThread] static void Main() {
  ApplicationBaseClass.SetConfigFolder(); GlobalClass.Config = new ClientConfiguration(GlobalClass.ConfigFile); ApplicationBaseClass.LoadServerProfiles();
  foreach (Server server in ApplicationBaseClass.Servers.Values) Console.WriteLine(server.BuildConfigurationString());
  LoginMask login = new LoginMask();
  foreach (object item in ((ComboBox)typeof(LoginMask).GetField(""m_Servers"", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login)).Items) Console.WriteLine(""login: "" + item);
  login.Dispose(); } }";
            CompilerResults compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(parameters, source);
            Assert.False(compiled.Errors.HasErrors);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + compiled.PathToAssembly + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process probe = Process.Start(start))
            {
                string output = probe.StandardOutput.ReadToEnd();
                Assert.True(probe.WaitForExit(60000));
                Assert.Equal(0, probe.ExitCode);
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
            }
        }

        [Fact]
        public void ProfilesAreAddedEditedDeletedAndKeptAcrossAStart()
        {
            ApplicationBaseClass.SetConfigFolder();
            Directory.CreateDirectory(ApplicationBaseClass.PersonalFolder);
            string file = Path.Combine(ApplicationBaseClass.PersonalFolder, "serverprofiles.dat");
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            ServerList servers = ApplicationBaseClass.Servers;
            string[] names = { "Profile test stand-in", "Profile test by name", "Profile test renamed" };
            foreach (string name in names)
                servers.Remove(name);
            try
            {
                // add: the stand-in by its address and once more by its host name; each address
                // passes the dialog's connection test (ScriptTest) against the stand-in
                ServerInformations add = Dialog(servers, null, names[0], "HTTP", StandIn.Host + "/", StandIn.Port);
                Assert.Empty(Ok(add, DialogResult.No));
                Assert.Equal(DialogResult.OK, add.DialogResult);
                add.Dispose();
                add = Dialog(servers, null, names[1], "HTTP", "localhost/", StandIn.Port);
                Assert.Empty(Ok(add, DialogResult.No));
                Assert.Equal(DialogResult.OK, add.DialogResult);
                add.Dispose();
                ApplicationBaseClass.SaveServerProfiles();
                Assert.Equal(new Uri("http://127.0.0.1:" + StandIn.Port + "/"), servers[names[0]].HTTPUri);

                // edit: renamed, and a proxy set through EditProxy
                Server edited = servers[names[1]];
                ServerInformations edit = new ServerInformations(servers, edited, true);
                edit.Show();
                Assert.Equal("localhost/", edit.HTTPHost);
                Assert.Equal(StandIn.Port, edit.HTTPPort);
                EditProxy proxy = new EditProxy(true, edited, EditProxyType.HTTPProxy);
                proxy.Show();
                Field<CheckBox>(proxy, "cbIESettings").Checked = false;
                Field<CheckBox>(proxy, "cbProxyUsage").Checked = true;
                Field<TextBox>(proxy, "tbProxyUrl").Text = "proxy.example.org";
                Field<NumericUpDown>(proxy, "nudFtpPort").Value = 3128;
                // the bypass for local servers shows above the panel beside it, and is kept
                CheckBox bypass = Field<CheckBox>(proxy, "cbBypassLocal");
                Assert.Same(bypass, Field<GroupBox>(proxy, "gbProxy").GetChildAtPoint(new System.Drawing.Point(bypass.Left + bypass.Width / 2, bypass.Top + bypass.Height / 2)));
                bypass.Checked = true;
                // OK shows whole, inside its panel and the group
                Button ok = Field<Button>(proxy, "btOk");
                Assert.True(ok.Parent.ClientRectangle.Contains(ok.Bounds));
                GroupBox group = Field<GroupBox>(proxy, "gbProxy");
                Assert.True(group.DisplayRectangle.Contains(group.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))));
                Handler(proxy, "btOk_Click");
                proxy.Dispose();
                Assert.True(edited.HTTPProxyBypassLocal);
                edit.ServerName = names[2];
                Assert.Empty(Ok(edit, DialogResult.No));
                Assert.Equal(DialogResult.OK, edit.DialogResult);
                edit.Dispose();
                ApplicationBaseClass.SaveServerProfiles();
                Assert.False(servers.ContainsKey(names[1]));
                Assert.Same(edited, servers[names[2]]);

                // delete: ServerSelect's Delete, confirmed; it saves the list itself
                using (ServerResourceWatcher watcher = new ServerResourceWatcher(new FileInfo(file)))
                using (ServerSelect select = new ServerSelect(0, GlobalClass.Config, servers, watcher))
                {
                    select.Show();
                    select.ServerSelection.SelectedItem = servers[names[0]];
                    using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.Yes))
                    {
                        Handler(select, "btDelete_Click");
                        Assert.Equal(new[] { Text("DeleteServer") }, answerer.Texts);
                    }
                    Assert.DoesNotContain(select.ServerSelection.Items.Cast<Server>(), s => s.Id == names[0]);
                }
                Assert.False(servers.ContainsKey(names[0]));

                // a new start reads back the edited profile, proxy included, and offers it
                string[] started = FreshStart();
                Assert.Contains(edited.BuildConfigurationString(), started);
                Assert.Contains("httpproxyurl=proxy.example.org", edited.BuildConfigurationString());
                Assert.Contains("login: " + names[2], started);
                Assert.DoesNotContain("login: " + names[0], started);
                Assert.DoesNotContain("login: " + names[1], started);
            }
            finally
            {
                foreach (string name in names)
                    servers.Remove(name);
                if (before != null)
                    File.WriteAllBytes(file, before);
                else
                    File.Delete(file);
            }
        }

        [Fact]
        public void ProfileSettingsRoundTripThroughTheProfilesFile()
        {
            Server server = new Server();
            server.Id = "Büro & Co = 1";
            server.HTTPUri = new Uri("https://chat.example.org:8443/live/chat/");
            server.HTTPUsername = "web user";
            server.HTTPPassword = "p&ss=wört+";
            server.HTTPUseStandardProxy = false;
            server.HTTPProxyUsage = true;
            server.HTTPProxyAuthentication = true;
            server.HTTPProxyUrl = "proxy.example.org";
            server.HTTPProxyPort = 3128;
            server.HTTPProxyUsername = "proxy user";
            server.Location = ServerLocation.FTPRemote;
            server.AutologinInstanceNumber = 2;
            ServerList servers = new ServerList();
            servers.Add(server.Id, server);

            XmlDocument file = new XmlDocument();
            file.Load(new MemoryStream(RennoVo.Data.Serializer.Serialize(servers)));
            XmlNodeList elements = file.GetElementsByTagName(Server.GetXmlElementName());
            Assert.Equal(1, elements.Count);
            Server read = new Server((XmlElement)elements[0]);

            Assert.Equal(server.BuildConfigurationString(), read.BuildConfigurationString());
            Assert.Equal("Büro & Co = 1", read.Id);
            Assert.Equal(new Uri("https://chat.example.org:8443/live/chat/"), read.HTTPUri);
            Assert.Equal("p&ss=wört+", read.HTTPPassword);
            Assert.True(read.HTTPProxyUsage && read.HTTPProxyAuthentication && !read.HTTPUseStandardProxy);
            Assert.Equal(3128, read.HTTPProxyPort);
            Assert.Equal(ServerLocation.FTPRemote, read.Location);
            Assert.Equal(2, read.AutologinInstanceNumber);
        }

        [Fact]
        public void ANameOrAnAddressInUseIsRefused()
        {
            ServerList servers = new ServerList();
            Server existing = new Server();
            existing.Id = "Support";
            existing.HTTPUri = new Uri("http://chat.example.org:8080/rennovo/");
            servers.Add(existing.Id, existing);

            ServerInformations sameName = Dialog(servers, null, "Support", "HTTP", "other.example.org/", 80);
            Assert.Equal(new[] { Text("id_in_use") }, Ok(sameName, DialogResult.OK));
            Assert.NotEqual(DialogResult.OK, sameName.DialogResult);
            sameName.Dispose();

            ServerInformations sameAddress = Dialog(servers, null, "Sales", "HTTP", "chat.example.org/rennovo/", 8080);
            Assert.Equal(new[] { Text("MessageTextServerExists") }, Ok(sameAddress, DialogResult.OK));
            Assert.NotEqual(DialogResult.OK, sameAddress.DialogResult);
            Assert.Equal(new[] { "Support" }, servers.Keys.Cast<string>().ToArray());

            // Corrected in the dialog left open, the profile is saved with the new address.
            sameAddress.HTTPHost = StandIn.Host + "/";
            Field<NumericUpDown>(sameAddress, "nudPort").Value = StandIn.Port;
            Assert.Empty(Ok(sameAddress, DialogResult.No));
            Assert.Equal(new Uri("http://127.0.0.1:" + StandIn.Port + "/"), servers["Sales"].HTTPUri);
            sameAddress.Dispose();
        }

        [Fact]
        public void AProfileWithoutANameIsRefusedAndTheDialogStaysOpen()
        {
            ServerList servers = new ServerList();
            ServerInformations dialog = new ServerInformations(servers, null, false);
            List<string> texts = null;
            string hostAfterwards = null;
            int ticks = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                timer.Stop();
                if (++ticks == 1)
                {
                    dialog.HTTPHost = "chat.example.org/";
                    using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.OK))
                    {
                        Field<Button>(dialog, "btOk").PerformClick();
                        texts = answerer.Texts;
                    }
                    timer.Start();
                }
                else
                {
                    hostAfterwards = dialog.HTTPHost;
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            // The dialog runs modally, as ServerSelect opens it; the refusal leaves it open.
            Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            timer.Dispose();
            dialog.Dispose();
            Assert.Equal(new[] { Text("MessageTextEnterServername") }, texts);
            Assert.Equal("chat.example.org/", hostAfterwards);
            Assert.Empty(servers);
        }

        [Fact]
        public void AnUnreachableServerIsKeptOnlyWhenTheOperatorInsists()
        {
            int port = StandInServer.FreePort();
            ServerList servers = new ServerList();

            ServerInformations declined = Dialog(servers, null, "Nobody", "HTTP", "127.0.0.1/", port);
            Assert.Single(Ok(declined, DialogResult.No));
            Assert.NotEqual(DialogResult.OK, declined.DialogResult);
            Assert.Empty(servers);
            declined.Dispose();

            ServerInformations forced = Dialog(servers, null, "Nobody", "HTTP", "127.0.0.1/", port);
            Assert.Single(Ok(forced, DialogResult.Yes));
            Assert.Equal(DialogResult.OK, forced.DialogResult);
            Assert.Equal(new Uri("http://127.0.0.1:" + port + "/"), servers["Nobody"].HTTPUri);
            forced.Dispose();
        }

        [Fact]
        public void TheLastProfileIsNotDeleted()
        {
            ServerList servers = new ServerList();
            Server only = new Server();
            only.Id = "Only";
            only.HTTPUri = new Uri("http://127.0.0.1/");
            servers.Add(only.Id, only);
            using (ServerResourceWatcher watcher = new ServerResourceWatcher(new FileInfo(Path.Combine(Path.GetTempPath(), "serverprofiles.dat"))))
            using (ServerSelect select = new ServerSelect(0, GlobalClass.Config, servers, watcher))
            {
                select.Show();
                using (MessageBoxAnswerer answerer = new MessageBoxAnswerer(DialogResult.Yes))
                {
                    Handler(select, "btDelete_Click");
                    Assert.Equal(new[] { Text("NoServer") }, answerer.Texts);
                }
            }
            Assert.Same(only, servers["Only"]);
        }
    }
}
