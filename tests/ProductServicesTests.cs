using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using RennoVo.ProductManager;
using Xunit;

namespace RennoVo.Tests
{
    /// <summary>
    /// The operator client's error report, licence notices and update check, from the client's
    /// start against the stand-ins (stubs/server, stubs/update).
    /// </summary>
    [Collection("Client UI")]
    public class ProductServicesTests : IClassFixture<ClientFixture>
    {
        private readonly ClientFixture client;

        public ProductServicesTests(ClientFixture _fixture)
        {
            client = _fixture;
        }

        #region Error report
        /// <summary>The error report the client shows, once it is open.</summary>
        private ErrorForm WaitForErrorReport()
        {
            ErrorForm report = null;
            DateTime end = DateTime.Now.AddSeconds(20);
            while ((report = client.Ui(() => Application.OpenForms.OfType<ErrorForm>().FirstOrDefault(f => f.Visible))) == null && DateTime.Now < end)
                System.Threading.Thread.Sleep(100);
            Assert.NotNull(report);
            return report;
        }

        /// <summary>
        /// Closes the report without its closing handler, which would end the test's process as
        /// it ends the program; the exit code it set is taken back.
        /// </summary>
        private void CloseErrorReport(ErrorForm _report)
        {
            client.Ui(() =>
            {
                KeepProcess(_report);
                _report.Close();
            });
            Environment.ExitCode = 0;
        }

        /// <summary>Takes the report's closing handler, which ends the process, away.</summary>
        private static void KeepProcess(ErrorForm _report)
        {
            _report.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), _report, typeof(ErrorForm).GetMethod("btCloseApplication_Click", BindingFlags.Instance | BindingFlags.NonPublic));
        }

        /// <summary>
        /// The error report of a server error, as the client handles one: the stand-in refuses an
        /// action it does not answer (HTTP 501); the addition names the test.
        /// </summary>
        private ErrorForm OpenServerErrorReport(string _addition)
        {
            WebException error = Assert.Throws<WebException>(() => new WebClient().UploadValues(LogonTests.SharedUri, new NameValueCollection { { "p_action", "99" } }));
            client.Form.BeginInvoke(new MethodInvoker(() => ErrorHandles.HandleWebError(error, _addition, true)));
            return WaitForErrorReport();
        }

        private static T Control<T>(ErrorForm _report, string _name)
        {
            return (T)typeof(ErrorForm).GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_report);
        }

        [Fact]
        public void ServerErrorOpensTheErrorReport()
        {
            ErrorForm report = OpenServerErrorReport("ServerErrorTest");
            try
            {
                string details = client.Ui(() => Control<RichTextBox>(report, "tbError").Text);
                Assert.Contains("501", details);
                Assert.Contains("ServerErrorTest", details);
                Assert.Equal(GlobalResources.Language.GetString("ProtocolErrorMain"), client.Ui(() => Control<TextBox>(report, "lbMain").Text));
                Assert.Equal(201, Environment.ExitCode);
                Assert.Contains("ServerErrorTest", File.ReadAllText(Path.Combine(ApplicationBaseClass.PersonalFolder, "error.log")));
                // The details and the Close button lie inside the window.
                Rectangle inside = client.Ui(() => report.ClientRectangle);
                Rectangle group = client.Ui(() => Control<GroupBox>(report, "gbError").Bounds);
                Rectangle close = client.Ui(() => Control<Button>(report, "btClose").Bounds);
                Assert.True(inside.Contains(group) && inside.Contains(close), inside + " " + group + " " + close);
            }
            finally
            {
                CloseErrorReport(report);
            }
        }

        /// <summary>
        /// Send & Close posts the error's text to the report service (RENNOVO_REPORT_URL, the
        /// stand-in stubs/report), which keeps it; the reply's first byte 0 is told as sent. The
        /// program's end that follows (Application.Exit) is held by the first window here.
        /// </summary>
        [Fact]
        public void ErrorReportIsSentAndTheServiceKeepsIt()
        {
            using (PhpStandIn service = new PhpStandIn("report"))
            {
                // The service is not there yet: the send fails and can be tried again.
                Environment.SetEnvironmentVariable("RENNOVO_REPORT_URL", new UriBuilder(service.Uri) { Port = 1 }.Uri.AbsoluteUri);
                ErrorForm report = OpenServerErrorReport("SentReportTest");
                FormClosingEventHandler keep = (sender, e) => e.Cancel |= e.CloseReason == CloseReason.ApplicationExitCall;
                Form first = client.Ui(() => Application.OpenForms[0]);
                MessageBoxAnswerer answerer = client.Ui(() => new MessageBoxAnswerer(DialogResult.OK));
                try
                {
                    client.Ui(() => { KeepProcess(report); first.FormClosing += keep; Control<Button>(report, "btSend").PerformClick(); });
                    Assert.True(LogonTests.Eventually(() => client.Ui(() => answerer.Texts.Count > 0 && Control<Button>(report, "btSend").Enabled), 20));
                    Assert.Equal(GlobalResources.Language.GetString("ErrorSendInformationText"), answerer.Texts[0]);

                    Environment.SetEnvironmentVariable("RENNOVO_REPORT_URL", service.Uri.AbsoluteUri);
                    client.Ui(() => Control<Button>(report, "btSend").PerformClick());
                    Assert.True(LogonTests.Eventually(() => client.Ui(() => answerer.Texts.Count > 1 && !report.Visible), 20));
                    Assert.Equal(GlobalResources.Language.GetString("ErrorSendInformationSuccessText"), answerer.Texts[1]);
                    Assert.Contains("SentReportTest", File.ReadAllText(Directory.GetFiles(service.Folder, "report-*.txt").Single()));
                }
                finally
                {
                    client.Ui(() => { answerer.Dispose(); first.FormClosing -= keep; });
                    Environment.SetEnvironmentVariable("RENNOVO_REPORT_URL", null);
                    Environment.ExitCode = 0;
                }
            }
        }

        /// <summary>
        /// Help's Forms item opens the website's forms page; here, with no program for web
        /// addresses, it says so and leaves the client running (no error report).
        /// </summary>
        [Fact]
        public void HelpFormsItemLeavesTheClientRunning()
        {
            MessageBoxAnswerer answerer = client.Ui(() => new MessageBoxAnswerer(DialogResult.OK));
            try
            {
                client.Form.BeginInvoke(new MethodInvoker(() => client.Field<ToolStripItem>("formsMenuItem").PerformClick()));
                Assert.True(LogonTests.Eventually(() => client.Ui(() => answerer.Texts.Count > 0 || Application.OpenForms.OfType<ErrorForm>().Any()), 10));
                Assert.False(client.Ui(() => Application.OpenForms.OfType<ErrorForm>().Any()));
                Assert.StartsWith("http://www.rennovo.example/forms/", answerer.Texts.Single());
            }
            finally
            {
                client.Ui(() => answerer.Dispose());
            }
        }

        [Fact]
        public void TimeoutIsToldWithoutTheErrorReport()
        {
            string result = client.Ui(() => ErrorHandles.HandleWebError(new WebException("timeout", WebExceptionStatus.Timeout), null, false));
            Assert.Equal(DialogResult.OK.ToString(), result);
            Assert.False(client.Ui(() => Application.OpenForms.OfType<ErrorForm>().Any()));
        }
        #endregion

        #region Licence notices
        /// <summary>
        /// A stand-in of the tests' own (its own tables), whose licence state the test sets, with
        /// the operator of these tests.
        /// </summary>
        private static StandInServer LicenceServer()
        {
            StandInServer server = new StandInServer(new Dictionary<string, string> { { "db_pre", "rvlicence_" }, { "client_polling_frequency", "1" } });
            server.Run("add_operator.php", "client_licence", "licence-pass");
            return server;
        }

        /// <summary>The text of the trial notice once it shows (after logon); the notice is closed.</summary>
        private string TrialNotice()
        {
            TrialVersionInfo notice = null;
            Assert.True(LogonTests.Eventually(() => (notice = client.Ui(() => Application.OpenForms.OfType<TrialVersionInfo>().FirstOrDefault(f => f.Visible))) != null, 25), "no trial notice");
            return client.Ui(() =>
            {
                string text = notice.Controls.OfType<Label>().First().Text;
                notice.Close();
                return text;
            });
        }

        [Fact]
        public void TrialNoticeTellsTheDaysLeftAndTheEnd()
        {
            using (StandInServer server = LicenceServer())
            {
                LogonTests logon = new LogonTests(client);
                try
                {
                    server.Run("set_licence.php", "5", "0");
                    Assert.True(logon.LogonWithMask(logon.Profile(server.Uri), "client_licence", "licence-pass"));
                    Assert.Equal(GlobalResources.Language.GetString("TRIAL_DAYS_LEFT").Replace("%D", "5"), TrialNotice());
                    logon.LogoffBy("statusOfflineMenuItem");

                    server.Run("set_licence.php", "0", "0");
                    Assert.True(logon.LogonWithMask(logon.Profile(server.Uri), "client_licence", "licence-pass"));
                    Assert.Equal(GlobalResources.Language.GetString("TRIAL_EXPIRED"), TrialNotice());
                }
                finally
                {
                    logon.Dispose();
                }
            }
        }

        [Fact]
        public void DeactivatedLicenceLogsTheOperatorOff()
        {
            using (StandInServer server = LicenceServer())
            {
                LogonTests logon = new LogonTests(client);
                try
                {
                    server.Run("set_licence.php", "0", "0");
                    Assert.True(logon.LogonWithMask(logon.Profile(server.Uri), "client_licence", "licence-pass"));
                    server.Run("set_licence.php", "0", "1");
                    // The next poll brings the deactivation: the notice counts down, then logs off.
                    AutomaticLogoff notice = null;
                    Assert.True(client.WaitFor(() => (notice = Application.OpenForms.OfType<AutomaticLogoff>().FirstOrDefault(f => f.Visible)) != null, 20), "no logoff notice");
                    string start = client.Ui(() => notice.Controls.OfType<Label>().Last().Text);
                    Assert.True(client.WaitFor(() => notice.Controls.OfType<Label>().Last().Text != start, 5), "no countdown");
                    Assert.True(client.WaitFor(() => GlobalClass.Status == LogonStatus.Ready, 25), "not logged off");
                    Assert.False(LogonTests.HasSession(server.Uri, "client_licence", "licence-pass"));
                }
                finally
                {
                    logon.Dispose();
                    server.Run("set_licence.php", "0", "0");
                }
            }
        }

        [Fact]
        public void ActivationIsRefused()
        {
            using (PhpStandIn licence = new PhpStandIn("licence"))
            {
                LicenseActivator activator = new LicenseActivator();
                ActivationCompletedEventArgs result = null;
                System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
                activator.OnActivationCompleted += (sender, e) => { result = e; done.Set(); };
                activator.ActivateAsync(new Uri(licence.Uri, "_activation/activate.php"), "RennoVo", "RennoVo", new Version(Application.ProductVersion), LicenseType.Illegal, string.Empty, 30, null);
                Assert.True(done.WaitOne(20000), "no answer");
                Assert.Null(result.Answer);
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)Assert.IsType<WebException>(result.Error).Response).StatusCode);
                Assert.False(activator.IsBusy);
            }
        }
        #endregion

        #region Update check
        /// <summary>
        /// A stand-in of stubs/ of the test's own (its router.php on php -S, on a free port); the
        /// update server's serves the installers of its own folder, and the client's update
        /// check is pointed at it.
        /// </summary>
        internal sealed class PhpStandIn : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "rennovo-standin-" + Guid.NewGuid().ToString("N"));
            public readonly Uri Uri;
            private readonly Process m_Php;

            public PhpStandIn(string _stub)
            {
                Directory.CreateDirectory(Folder);
                int port = StandInServer.FreePort();
                Uri = new Uri("http://127.0.0.1:" + port + "/");
                ProcessStartInfo start = new ProcessStartInfo("php", "-S 127.0.0.1:" + port + " -t \"" + Folder + "\" \"" + Path.Combine(StandInServer.Stubs, _stub, "router.php") + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardError = start.RedirectStandardOutput = true;
                m_Php = Process.Start(start);
                m_Php.ErrorDataReceived += (sender, e) => { };
                m_Php.OutputDataReceived += (sender, e) => { };
                m_Php.BeginErrorReadLine();
                m_Php.BeginOutputReadLine();
                Assert.True(LogonTests.Eventually(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10), "php -S did not start");
                Environment.SetEnvironmentVariable("RENNOVO_UPDATE_URL", Uri.AbsoluteUri);
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("RENNOVO_UPDATE_URL", null);
                m_Php.Kill();
                m_Php.WaitForExit(10000);
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>An installer newer than the running program, in the stand-in's folder; its bytes.</summary>
        private static byte[] OfferUpdate(PhpStandIn _server, out string _file)
        {
            Version running = new Version(Application.ProductVersion);
            _file = "RennoVoSetup-" + (running.Major + 1) + ".0.0.0.exe";
            byte[] data = new byte[200000];
            new Random(2).NextBytes(data);
            File.WriteAllBytes(Path.Combine(_server.Folder, _file), data);
            File.WriteAllText(Path.Combine(_server.Folder, Path.ChangeExtension(_file, ".rtf")), @"{\rtf1\ansi Better chats.}");
            return data;
        }

        /// <summary>The panel of the update window that shows, once one does; the window is left open.</summary>
        private Control UpdatePanel(Func<Control, bool> _which)
        {
            Control shown = null;
            Assert.True(LogonTests.Eventually(() => (shown = client.Ui(() => Application.OpenForms.OfType<UpdateForm>().Where(f => f.Visible)
                .SelectMany(f => f.Controls.Find("mainPanel", false)[0].Controls.Cast<Control>()).FirstOrDefault(c => c.Visible && _which(c)))) != null, 30), "update window not shown: " + client.Ui(() => string.Join("; ", Application.OpenForms.Cast<Form>()
                .Select(f => f.GetType().Name + " " + f.Visible + " " + string.Join(", ", f.Controls.Find("mainPanel", false).SelectMany(m => m.Controls.Cast<Control>())
                .Select(c => c.Name + " " + c.Visible + " " + string.Join("|", c.Controls.Cast<Control>().Select(t => t.Text))))))));
            return shown;
        }

        private void CloseUpdateWindows()
        {
            client.Ui(() => Application.OpenForms.OfType<UpdateForm>().ToList().ForEach(f => f.Close()));
        }

        [Fact]
        public void OfferedUpdateIsShownDownloadedAndOfferedForInstall()
        {
            using (PhpStandIn server = new PhpStandIn("update"))
            {
                string file;
                byte[] installer = OfferUpdate(server, out file);
                string local = Path.Combine(Path.GetTempPath(), file);
                File.Delete(local);
                LogonTests logon = new LogonTests(client);
                try
                {
                    // Logged on at a server of another version, the update may be downloaded.
                    LogonTests.Logoff(LogonTests.SharedUri, "client_update", "update-pass");
                    Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_update", "update-pass"));
                    client.Click("helpItemMenuItem1");
                    Assert.IsType<UpdateInstall>(UpdatePanel(c => c is UpdateInstall));
                    Assert.Equal(installer, File.ReadAllBytes(local));
                    // A try stops at the install prompt.
                }
                finally
                {
                    CloseUpdateWindows();
                    logon.Dispose();
                    File.Delete(local);
                }
            }
        }

        [Fact]
        public void NoUpdateSaysSo()
        {
            using (PhpStandIn server = new PhpStandIn("update"))
            {
                try
                {
                    client.Click("helpItemMenuItem1");
                    Control status = UpdatePanel(c => c.Name == "progressPanel");
                    Assert.Contains("No update is available.", client.Ui(() => status.Controls.Cast<Control>().Select(c => c.Text).ToList()));
                }
                finally
                {
                    CloseUpdateWindows();
                }
            }
        }

        [Fact]
        public void LoggedOffTheUpdateIsOnlyShownAsAvailable()
        {
            using (PhpStandIn server = new PhpStandIn("update"))
            {
                string file;
                OfferUpdate(server, out file);
                File.Delete(Path.Combine(Path.GetTempPath(), file));
                try
                {
                    client.Click("helpItemMenuItem1");
                    Assert.IsType<UpdateAvailable>(UpdatePanel(c => c is UpdateAvailable));
                    Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), file)));
                }
                finally
                {
                    CloseUpdateWindows();
                }
            }
        }
        #endregion

        #region Webcam
        [Fact]
        public void WebcamStartsAndItsFrameReachesTheServer()
        {
            LogonTests logon = new LogonTests(client);
            LogonTests.Logoff(LogonTests.SharedUri, "client_webcam", "webcam-pass");
            Assert.True(logon.LogonWithMask(logon.Profile(LogonTests.SharedUri), "client_webcam", "webcam-pass"));
            try
            {
                client.Click("toolsFirstMenuItem");
                Assert.True(client.WaitFor(() => client.Field<ToolStripStatusLabel>("webcamStatusLabel").Visible, 10), "webcam status not shown");
                // The frame goes with the next poll; the stand-in gives back what it stored.
                Image stored = null;
                Assert.True(LogonTests.Eventually(() => (stored = WebcamPicture("client_webcam")) != null, 20), "no picture at the server");
                Assert.True(stored.Width > 0 && stored.Height > 0);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, stored.RawFormat.Guid);

                client.Click("toolsFirstMenuItem");
                Assert.True(client.WaitFor(() => !client.Field<ToolStripStatusLabel>("webcamStatusLabel").Visible, 10), "webcam status still shown");
            }
            finally
            {
                logon.Dispose();
            }
        }

        [Fact]
        public void PictureGoesInTheGivenFormatAndQuality()
        {
            using (Bitmap picture = new Bitmap(64, 48))
            {
                Random random = new Random(1);
                for (int x = 0; x < 64; x++)
                    for (int y = 0; y < 48; y++)
                        picture.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                byte[] png = Convert.FromBase64String(Base64.ObjectToBase64(picture, System.Drawing.Imaging.ImageFormat.Png, 100));
                Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, png.Take(4).ToArray());
                byte[] fine = Convert.FromBase64String(Base64.ObjectToBase64(picture, System.Drawing.Imaging.ImageFormat.Jpeg, 90L));
                byte[] coarse = Convert.FromBase64String(Base64.ObjectToBase64(picture, System.Drawing.Imaging.ImageFormat.Jpeg, 10L));
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, fine.Take(2).ToArray());
                Assert.True(coarse.Length < fine.Length);
            }
        }

        /// <summary>The operator's webcam picture as the stand-in holds it; null without one.</summary>
        private static Image WebcamPicture(string _user)
        {
            try
            {
                return Image.FromStream(new MemoryStream(new WebClient().DownloadData(new Uri(LogonTests.SharedUri, "?webcam=" + _user))));
            }
            catch (WebException)
            {
                return null;
            }
        }
        #endregion
    }
}
