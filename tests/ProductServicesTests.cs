using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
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
                _report.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), _report, typeof(ErrorForm).GetMethod("btCloseApplication_Click", BindingFlags.Instance | BindingFlags.NonPublic));
                _report.Close();
            });
            Environment.ExitCode = 0;
        }

        private static T Control<T>(ErrorForm _report, string _name)
        {
            return (T)typeof(ErrorForm).GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_report);
        }

        [Fact]
        public void ServerErrorOpensTheErrorReport()
        {
            // The stand-in refuses an action it does not answer (HTTP 501).
            WebException error = Assert.Throws<WebException>(() => new WebClient().UploadValues(LogonTests.SharedUri, new NameValueCollection { { "p_action", "99" } }));
            client.Form.BeginInvoke(new MethodInvoker(() => ErrorHandles.HandleWebError(error, "ServerErrorTest", true)));
            ErrorForm report = WaitForErrorReport();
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

        [Fact]
        public void TimeoutIsToldWithoutTheErrorReport()
        {
            string result = client.Ui(() => ErrorHandles.HandleWebError(new WebException("timeout", WebExceptionStatus.Timeout), null, false));
            Assert.Equal(DialogResult.OK.ToString(), result);
            Assert.False(client.Ui(() => Application.OpenForms.OfType<ErrorForm>().Any()));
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
