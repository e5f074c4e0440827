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
    }
}
