using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RennoVo.Tests
{
    /// <summary>The operator client's main window, created as Program.Main creates it.</summary>
    public class MainWindowFixture : IDisposable
    {
        public MainForm Form;

        public MainWindowFixture()
        {
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            ApplicationBaseClass.SetConfigFolder();
            GlobalClass.Config = new ClientConfiguration(GlobalClass.ConfigFile);
            ApplicationBaseClass.LoadServerProfiles();
            Form = new MainForm();
            GlobalClass.MainWindow = Form;
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    [Collection("Client UI")]
    public class MainWindowTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture window;

        public MainWindowTests(MainWindowFixture fixture)
        {
            window = fixture;
        }

        [Fact]
        public void StartShowsMenusToolbarPanelsAndStatusBar()
        {
            MainForm form = window.Form;
            Assert.True(form.Visible);
            Assert.NotNull(form.MainMenuStrip);
            Assert.True(form.MainMenuStrip.Items.Count >= 4);
            Assert.True(window.Get<ToolStripMenuItem>("statusOnlineMenuItem").Owner.Items.Count >= 4);
            Assert.False(window.Get<SplitContainer>("leftSplitContainer").Panel1Collapsed);
            Assert.False(window.Get<SplitContainer>("bottomSplitContainer").Panel2Collapsed);
            Assert.True(window.Get<ToolStripMenuItem>("statusOnlineMenuItem").Owner != null);
            Assert.Contains(form.Controls.Cast<Control>(), c => c is StatusStrip && c.Visible);
        }

        [Fact]
        public void PanelMenuItemsHideAndShowThePanels()
        {
            SplitContainer left = window.Get<SplitContainer>("leftSplitContainer");
            SplitContainer right = window.Get<SplitContainer>("rightSplitContainer");
            SplitContainer bottom = window.Get<SplitContainer>("bottomSplitContainer");
            foreach (string item in new[] { "leftPanelMenuItem", "rightPanelMenuItem", "bottomPanelMenuItem" })
            {
                bool before = left.Panel1Collapsed || right.Panel2Collapsed || bottom.Panel2Collapsed;
                Assert.False(before);
                window.Get<ToolStripMenuItem>(item).PerformClick();
                Assert.True(left.Panel1Collapsed || right.Panel2Collapsed || bottom.Panel2Collapsed, item);
                window.Get<ToolStripMenuItem>(item).PerformClick();
                Assert.False(left.Panel1Collapsed || right.Panel2Collapsed || bottom.Panel2Collapsed, item);
            }
        }

        [Fact]
        public void StatusMenuItemsMoveTheCheck()
        {
            ToolStripMenuItem online = window.Get<ToolStripMenuItem>("statusOnlineMenuItem");
            ToolStripMenuItem busy = window.Get<ToolStripMenuItem>("statusBusyMenuItem");
            ToolStripMenuItem away = window.Get<ToolStripMenuItem>("statusAwayMenuItem");

            away.PerformClick();
            Assert.True(away.Checked);
            Assert.False(online.Checked || busy.Checked);
            Assert.True(window.Get<ToolStripMenuItem>("trayAwayMenuItem").Checked);

            busy.PerformClick();
            Assert.True(busy.Checked);
            Assert.False(online.Checked || away.Checked);

            online.PerformClick();
            Assert.True(online.Checked);
            Assert.False(busy.Checked || away.Checked);
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            // Exit ends the process, so it runs in a program of its own that opens the main
            // window as Program.Main does and clicks Exit once the window is up.
            string client = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            string folder = Path.GetDirectoryName(client);
            CompilerParameters parameters = new CompilerParameters(new[] { client, Path.Combine(folder, "RennoVo.dll"), "System.Windows.Forms.dll", "System.dll" }, Path.Combine(folder, "ExitProbe.exe"));
            parameters.GenerateExecutable = true;
            string source = @"using System; using System.Reflection; using System.Windows.Forms; using RennoVo;
class ExitProbe { [STAThread] static void Main() {
  ApplicationBaseClass.SetConfigFolder(); GlobalClass.Config = new ClientConfiguration(GlobalClass.ConfigFile); ApplicationBaseClass.LoadServerProfiles();
  MainForm form = new MainForm(); GlobalClass.MainWindow = form;
  form.Shown += delegate { ((ToolStripMenuItem)typeof(MainForm).GetField(""exitMenuItem"", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick(); };
  Application.Run(form); Environment.Exit(3); } }";
            CompilerResults compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(parameters, source);
            Assert.False(compiled.Errors.HasErrors);

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + compiled.PathToAssembly + "\"");
            start.UseShellExecute = false;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process probe = Process.Start(start))
            {
                Assert.True(probe.WaitForExit(60000));
                Assert.Equal(0, probe.ExitCode);
            }
        }
    }
}
