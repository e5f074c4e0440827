using System;
using System.Drawing;
using System.Windows.Forms;
using ZALVATRA.Web;

namespace RennoVo
{
    /// <summary>
    /// The logon dialog: the server profile, the operator's name and password. OK makes them
    /// the current server and operator and starts the logon with the status the operator chose;
    /// the main window closes the dialog when the logon succeeds.
    /// </summary>
    public class LoginMask : BaseForm
    {
        private ComboBox m_Servers;
        private Button m_EditServers;
        private TextBox m_Username;
        private TextBox m_Password;
        private Button m_Ok;
        private Button m_Cancel;

        public LoginMask()
        {
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 150);

            this.m_Servers = new ComboBox();
            this.m_Servers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AddRow(GlobalResources.Language.GetString("LOGON_SERVER"), this.m_Servers, 12);
            this.m_Servers.Width -= 34;
            this.m_EditServers = new Button();
            this.m_EditServers.Text = "...";
            this.m_EditServers.Location = new Point(this.m_Servers.Right + 6, 11);
            this.m_EditServers.Size = new Size(28, 23);
            this.m_EditServers.Click += new EventHandler(this.OnEditServersClick);
            this.Controls.Add(this.m_EditServers);
            this.m_Username = new TextBox();
            this.AddRow(GlobalResources.Language.GetString("LOGON_USERNAME"), this.m_Username, 42);
            this.m_Password = new TextBox();
            this.m_Password.UseSystemPasswordChar = true;
            this.AddRow(GlobalResources.Language.GetString("LOGON_PASSWORD"), this.m_Password, 72);
            this.m_Ok = new Button();
            this.m_Ok.Text = "OK";
            this.m_Ok.Location = new Point(152, 112);
            this.m_Ok.Click += new EventHandler(this.OnOkClick);
            this.m_Cancel = new Button();
            this.m_Cancel.Text = "Cancel";
            this.m_Cancel.Location = new Point(233, 112);
            this.m_Cancel.Click += new EventHandler(this.OnCancelClick);
            this.Controls.Add(this.m_Ok);
            this.Controls.Add(this.m_Cancel);
            this.AcceptButton = this.m_Ok;
            this.CancelButton = this.m_Cancel;

            this.FillServers(ApplicationBaseClass.CurrentServer ?? GlobalClass.LastServer);
            if (GlobalClass.CurrentUser != null)
                this.m_Username.Text = GlobalClass.CurrentUser.Username;
        }

        /// <summary>
        /// True when the logon posted with the connection in the given end arguments was
        /// accepted by the server. A refusal is told by its logon code (wrong user or password,
        /// already online elsewhere, deactivated, ...) in the system log and a message center
        /// popup, as is a server that could not be reached.
        /// </summary>
        public static bool HandleValidationResult(object _args)
        {
            WebConnectionArgs args = _args as WebConnectionArgs;
            ServerPostConnection posted = args != null ? args.UserState as ServerPostConnection : null;
            int code = args != null && args.Error == null && posted != null && posted.ServerResponse != null ? posted.ServerResponse.ResponseValue : -1;
            if (args != null && code != ServerResponse.LogonResponseSucceeded && GlobalClass.MainWindow != null)
            {
                string key;
                if (args.Error != null)
                    key = "LOGON_RESPONSE_NO_CONNECTION";
                else if (code == ServerResponseUser.LogonResponseInvalidAccount)
                    key = "LOGON_RESPONSE_INVALID_ACCOUNT";
                else if (code == ServerResponseUser.LogonResponseAlreadyOnline)
                    key = "LOGON_RESPONSE_ALREADY_ONLINE";
                else if (code == ServerResponseUser.LogonResponseDeactivated)
                    key = "LOGON_RESPONSE_DEACTIVATED";
                else if (code == ServerResponseUser.LogonResponsePasswordChangeNeeded)
                    key = "LOGON_RESPONSE_PASSWORD_CHANGE";
                else if (code == ServerResponseUser.LogonResponseOnlyAdmin)
                    key = "LOGON_RESPONSE_ONLY_ADMIN";
                else if (code == ServerResponseUser.LogonResponseAdminInUse)
                    key = "LOGON_RESPONSE_ADMIN_IN_USE";
                else if (code == ServerResponseUser.LogonResponseOldPhpVersion)
                    key = "LOGON_RESPONSE_OLD_PHP";
                else if (code == ServerResponseUser.LogonResponseSafeMode)
                    key = "LOGON_RESPONSE_SAFE_MODE";
                else if (code == ServerResponseUser.LogonResponseCHMOD)
                    key = "LOGON_RESPONSE_CHMOD";
                else if (code == ServerResponseUser.LogonResponseDB)
                    key = "LOGON_RESPONSE_DB";
                else if (code == ServerResponseUser.LogonResponseHTTPS)
                    key = "LOGON_RESPONSE_HTTPS";
                else if (code == ServerResponseUser.LogonResponseSignOffRequest || code == ServerResponseUser.LogonResponseIdle)
                    key = "LOGON_RESPONSE_SIGN_OFF";
                else
                    key = "LOGON_RESPONSE_UNKNOWN";
                string message = GlobalResources.Language.GetString(key);
                if (args.Error != null)
                    message += " " + args.Error.Message;
                GlobalClass.MainWindow.BottomControl.SystemLog.AnnounceAction(message, args.Error != null ? LogType.Error : LogType.Warning, false, true, Timestamp.Now(), true);
            }
            if (args == null || args.Error != null)
                return false;
            ServerPostConnection connection = args.UserState as ServerPostConnection;
            return connection != null && connection.ServerResponse != null && connection.ServerResponse.ResponseValue == ServerResponse.LogonResponseSucceeded;
        }

        private void AddRow(string _label, Control _control, int _top)
        {
            Label label = new Label();
            label.Text = _label;
            label.Location = new Point(12, _top + 3);
            label.Size = new Size(100, 20);
            _control.Location = new Point(116, _top);
            _control.Size = new Size(192, 20);
            this.Controls.Add(label);
            this.Controls.Add(_control);
        }

        /// <summary>
        /// Lists the server profiles by name and selects the given one, else the first.
        /// </summary>
        private void FillServers(Server _selected)
        {
            this.m_Servers.Items.Clear();
            foreach (Server server in ApplicationBaseClass.Servers.Values)
            {
                this.m_Servers.Items.Add(server.Id);
                if (server == _selected)
                    this.m_Servers.SelectedIndex = this.m_Servers.Items.Count - 1;
            }
            if (this.m_Servers.SelectedIndex < 0 && this.m_Servers.Items.Count > 0)
                this.m_Servers.SelectedIndex = 0;
        }

        /// <summary>
        /// The dialog is kept and shown again (after a refused logon, on the next logon): it lists
        /// the profiles as they are then, the one chosen before still selected.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
            {
                Server selected = this.m_Servers.SelectedItem != null ? ApplicationBaseClass.Servers.GetServerByName((string)this.m_Servers.SelectedItem) : null;
                this.FillServers(selected ?? ApplicationBaseClass.CurrentServer ?? GlobalClass.LastServer);
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Opens the server profiles (ServerSelect: new, edit, delete; each change is saved in the
        /// personal folder) and lists them again with the profile chosen there selected.
        /// </summary>
        private void OnEditServersClick(object sender, EventArgs e)
        {
            using (ServerResourceWatcher watcher = new ServerResourceWatcher(new System.IO.FileInfo(ApplicationBaseClass.PersonalFolder + @"\serverprofiles.dat")))
            using (ServerSelect select = new ServerSelect(Math.Max(0, this.m_Servers.SelectedIndex), GlobalClass.Config, ApplicationBaseClass.Servers, watcher))
            {
                select.ShowDialog(this);
                this.FillServers(select.ServerSelection.SelectedItem as Server);
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (this.m_Servers.SelectedItem == null || this.m_Username.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, GlobalResources.Language.GetString("invalid_user"), GlobalResources.Language.GetString("TITLE_INPUT_INCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (Server server in ApplicationBaseClass.Servers.Values)
                if (server.Id == (string)this.m_Servers.SelectedItem)
                    ApplicationBaseClass.CurrentServer = server;
            User user = new User(this.m_Username.Text.Trim());
            user.Username = this.m_Username.Text.Trim();
            user.Password = this.m_Password.Text;
            user.Type = UserType.Internal;
            GlobalClass.CurrentUser = user;
            this.Hide();
            if (GlobalClass.MainWindow != null)
                GlobalClass.MainWindow.SetOnlineStatus(GlobalClass.Config.LastUserStatus == UserStatus.Offline ? UserStatus.Online : GlobalClass.Config.LastUserStatus, true, false, false, false);
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
