using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The dialog that manages a server's operators and groups, opened by the wizard's user
    /// management route: operators added, edited (EditUser) and removed, groups added and removed;
    /// OK sends them to the server (ServerAction.SetManagement).
    /// </summary>
    public class UserManagement : BaseForm
    {
        private readonly Server m_Server;
        private readonly User m_User;
        private readonly ListBox m_Operators = new ListBox();
        private readonly ListBox m_Groups = new ListBox();
        private readonly Button m_AddOperator = new Button();
        private readonly Button m_EditOperator = new Button();
        private readonly Button m_RemoveOperator = new Button();
        private readonly TextBox m_GroupName = new TextBox();
        private readonly Button m_AddGroup = new Button();
        private readonly Button m_RemoveGroup = new Button();
        private readonly Button m_Ok = new Button();
        private readonly Button m_Cancel = new Button();

        public UserManagement(Server _server, User _user)
        {
            m_Server = _server;
            m_User = _user;
            Text = _server.Id;
            ClientSize = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            m_Operators.SetBounds(10, 10, 260, 280);
            m_Groups.SetBounds(290, 10, 260, 220);
            Place(m_AddOperator, "+", 10, 296, OnAddOperatorClicked);
            Place(m_EditOperator, "...", 90, 296, OnEditOperatorClicked);
            Place(m_RemoveOperator, "-", 170, 296, OnRemoveOperatorClicked);
            m_GroupName.SetBounds(290, 238, 180, 24);
            Place(m_AddGroup, "+", 476, 236, OnAddGroupClicked);
            Place(m_RemoveGroup, "-", 290, 266, OnRemoveGroupClicked);
            Place(m_Ok, "OK", 380, 326, OnOkClicked);
            Place(m_Cancel, "Cancel", 466, 326, null);
            m_Cancel.DialogResult = DialogResult.Cancel;
            m_Operators.DoubleClick += OnEditOperatorClicked;
            Controls.AddRange(new Control[] { m_Operators, m_Groups, m_GroupName });
            AcceptButton = m_Ok;
            CancelButton = m_Cancel;
            foreach (User user in m_Server.RegisteredUsers.Values)
                if (user.Type == UserType.Internal)
                    m_Operators.Items.Add(user);
            foreach (UserGroup group in m_Server.RegisteredGroups.Values)
                m_Groups.Items.Add(group);
        }

        private void Place(Button _button, string _text, int _left, int _top, EventHandler _click)
        {
            _button.Text = _text;
            _button.SetBounds(_left, _top, 76, 26);
            if (_click != null)
                _button.Click += _click;
            Controls.Add(_button);
        }

        private void OnAddOperatorClicked(object sender, EventArgs e)
        {
            User user = new User(string.Empty, UserType.Internal);
            user.Groups = new List<string>();
            EditUser editor = new EditUser(user, m_Server.RegisteredGroups, true);
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                if (m_Server.RegisteredUsers.ContainsKey(user.SystemId))
                    m_Operators.Items.Remove(m_Server.RegisteredUsers[user.SystemId]);
                m_Server.RegisteredUsers[user.SystemId] = user;
                m_Operators.Items.Add(user);
            }
        }

        private void OnEditOperatorClicked(object sender, EventArgs e)
        {
            User user = m_Operators.SelectedItem as User;
            if (user != null && new EditUser(user, m_Server.RegisteredGroups, false).ShowDialog(this) == DialogResult.OK)
                m_Operators.Items[m_Operators.SelectedIndex] = user;
        }

        /// <summary>
        /// Removes the selected operator; the administrator who is logged on stays.
        /// </summary>
        private void OnRemoveOperatorClicked(object sender, EventArgs e)
        {
            User user = m_Operators.SelectedItem as User;
            if (user == null || user.SystemId == m_User.SystemId)
                return;
            m_Server.RegisteredUsers.Remove(user.SystemId);
            m_Operators.Items.Remove(user);
        }

        private void OnAddGroupClicked(object sender, EventArgs e)
        {
            string id = m_GroupName.Text.Trim();
            if (id.Length == 0 || m_Server.RegisteredGroups.ContainsKey(id))
                return;
            UserGroup group = new UserGroup(id);
            group.Name = id;
            m_Server.RegisteredGroups.Add(id, group);
            m_Groups.Items.Add(group);
            m_GroupName.Text = string.Empty;
        }

        private void OnRemoveGroupClicked(object sender, EventArgs e)
        {
            UserGroup group = m_Groups.SelectedItem as UserGroup;
            if (group == null)
                return;
            m_Server.RegisteredGroups.Remove(group.Id);
            m_Groups.Items.Remove(group);
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            if (SetManagement(m_User.SystemId, m_User.Password, m_Server, this))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sends the server the operators and groups of the profile, which replace its own; an
        /// operator sent without a password keeps the one the server holds. False, after telling
        /// the user, when the server does not take them.
        /// </summary>
        public static bool SetManagement(string _user, string _password, Server _server, IWin32Window _owner)
        {
            ServerPostConnection post = new ServerPostConnection(_user, _password, true, ServerAction.SetManagement);
            int index = 0;
            foreach (User user in _server.RegisteredUsers.Values)
                if (user.Type == UserType.Internal)
                    post.PostValues.Add("p_operator_" + index++, "id=" + HttpUtility.UrlEncode(user.SystemId) + "&password=" + HttpUtility.UrlEncode(user.Password)
                        + "&fullname=" + HttpUtility.UrlEncode(user.Fullname) + "&email=" + HttpUtility.UrlEncode(user.Email) + "&description=" + HttpUtility.UrlEncode(user.Description)
                        + "&level=" + (int)user.Level + "&groups=" + HttpUtility.UrlEncode(user.Groups == null ? string.Empty : string.Join(",", user.Groups))
                        + "&picture=" + HttpUtility.UrlEncode(user.ProfilePicture == null ? string.Empty : Base64.ObjectToBase64(user.ProfilePicture, System.Drawing.Imaging.ImageFormat.Png, 100)));
            index = 0;
            foreach (UserGroup group in _server.RegisteredGroups.Values)
                post.PostValues.Add("p_group_" + index++, "id=" + HttpUtility.UrlEncode(group.Id) + "&name=" + HttpUtility.UrlEncode(group.Name)
                    + "&email=" + HttpUtility.UrlEncode(group.Email));
            try
            {
                ProxyFunctions.SetGlobalProxySettings(_server);
                ServerResponseUser response = new ServerResponseUser(Encoding.UTF8.GetString(Protocol.CreateConnector().UploadValues(_server.GetServerResponseURI(), post.GetPostValues())), null);
                response.GetResponseCode();
                if (response.Result == ExtractionResult.Successful && response.ResponseCode == ServerResponseUser.LogonResponseSucceeded)
                    return true;
                MessageBox.Show(_owner, GlobalResources.Language.GetString("error_server_response") + " " + response.ResponseCode, GlobalResources.Language.GetString("admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleWebError(ex, ex.Message, true);
            }
            return false;
        }
    }
}
