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

            foreach (Server server in ApplicationBaseClass.Servers.Values)
            {
                this.m_Servers.Items.Add(server.Id);
                if (server == (ApplicationBaseClass.CurrentServer ?? GlobalClass.LastServer))
                    this.m_Servers.SelectedIndex = this.m_Servers.Items.Count - 1;
            }
            if (this.m_Servers.SelectedIndex < 0 && this.m_Servers.Items.Count > 0)
                this.m_Servers.SelectedIndex = 0;
            if (GlobalClass.CurrentUser != null)
                this.m_Username.Text = GlobalClass.CurrentUser.Username;
        }

        /// <summary>
        /// True when the logon posted with the connection in the given end arguments was
        /// accepted by the server.
        /// </summary>
        public static bool HandleValidationResult(object _args)
        {
            WebConnectionArgs args = _args as WebConnectionArgs;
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
