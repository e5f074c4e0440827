using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Edits an operator of the server's user management: account (id, name, e-mail, password,
    /// administrator), groups, picture and signature; OK writes them into the operator.
    /// </summary>
    public partial class EditUser : BaseForm
    {
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.TabControl TabControlParent;
        private System.Windows.Forms.TabPage TabPageAccount;
        private System.Windows.Forms.GroupBox GroupBoxRights;
        private System.Windows.Forms.DataGridView DataGridViewRights;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPermission;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnR;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnW;
        private System.Windows.Forms.GroupBox GroupBoxAuth;
        private System.Windows.Forms.Label LabelAuthUN;
        private System.Windows.Forms.Label LabelAuthPass;
        private System.Windows.Forms.TextBox TextBoxAuthUN;
        private System.Windows.Forms.TextBox TextBoxAuthPW;
        private System.Windows.Forms.CheckBox CheckBoxEnableUserLogin;
        private System.Windows.Forms.GroupBox GroupBoxDetails;
        private System.Windows.Forms.CheckBox CheckBoxAdministrator;
        private System.Windows.Forms.ComboBox ComboBoxLanguages;
        private System.Windows.Forms.Label LabelLanguages;
        private System.Windows.Forms.TextBox TextBoxUserId;
        private System.Windows.Forms.Label LabelUserId;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label LabelEmail;
        private System.Windows.Forms.TextBox TextBoxDescription;
        private System.Windows.Forms.Label LabelDescription;
        private System.Windows.Forms.TextBox TextBoxName;
        private System.Windows.Forms.TextBox TextBoxEmail;
        private System.Windows.Forms.TabPage TabPageGroups;
        private System.Windows.Forms.GroupBox GroupBoxGroups;
        private System.Windows.Forms.DataGridView DataGridViewGroups;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGroup;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnGroupMember;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnGroupManager;
        private System.Windows.Forms.CheckBox CheckBoxGroupsAll;
        private System.Windows.Forms.GroupBox GroupBoxGroupSettings;
        private System.Windows.Forms.CheckBox CheckBoxGroupSettings;
        private System.Windows.Forms.TabPage TabPagePermissions;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermMonitoring;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermMonitoring;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermTickets;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermTickets;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermChatInvitationsGroups;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermChatInvitationsGroups;
        private System.Windows.Forms.GroupBox GroupBoxDefaultScreenshotResolution;
        private System.Windows.Forms.ComboBox ComboBoxDefaultScreenshotType;
        private System.Windows.Forms.GroupBox GroupBoxChatPermissions;
        private System.Windows.Forms.CheckBox CheckBoxChatAccept;
        private System.Windows.Forms.CheckBox CheckBoxChatTakeOver;
        private System.Windows.Forms.CheckBox CheckBoxChatJoin;
        private System.Windows.Forms.CheckBox CheckBoxChatJoinInvisible;
        private System.Windows.Forms.CheckBox CheckBoxChatDecline;
        private System.Windows.Forms.CheckBox CheckBoxChatForward;
        private System.Windows.Forms.CheckBox CheckBoxChatInvite;
        private System.Windows.Forms.CheckBox CheckBoxChatRate;
        private System.Windows.Forms.CheckBox CheckBoxChatTranscript;
        private System.Windows.Forms.CheckBox CheckBoxChatLeave;
        private System.Windows.Forms.CheckBox CheckBoxRestrictFiletransfer;
        private System.Windows.Forms.ComboBox ComboBoxRestrictFiletransfer;
        private System.Windows.Forms.CheckBox CheckBoxChatPriority;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermBlockedIPs;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermBlockedIPs;
        private System.Windows.Forms.GroupBox GroupBoxMaxChats;
        private System.Windows.Forms.NumericUpDown NumericUpDownMaxActiveChats;
        private System.Windows.Forms.CheckBox CheckBoxMaxActiveChats;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermKnowledgebaseEditor;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermKnowledgebaseEditor;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermKnowledgebase;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermKnowledgebase;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermStats;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermStats;
        private System.Windows.Forms.GroupBox GroupBoxResourcePermPlace;
        private System.Windows.Forms.ComboBox ComboBoxResourcePermPlace;
        private System.Windows.Forms.GroupBox GroupBoxPermissions;
        private System.Windows.Forms.CheckBox CheckBoxPermReports;
        private System.Windows.Forms.CheckBox CheckBoxPermArchive;
        private System.Windows.Forms.CheckBox CheckBoxPermEvents;
        private System.Windows.Forms.CheckBox CheckBoxPermFeedback;
        private System.Windows.Forms.CheckBox CheckBoxPermApi;
        private System.Windows.Forms.CheckBox CheckBoxPermMailboxes;
        private System.Windows.Forms.CheckBox CheckBoxPermDatabase;
        private System.Windows.Forms.CheckBox CheckBoxPermLinks;
        private System.Windows.Forms.CheckBox CheckBoxPermServerSettings;
        private System.Windows.Forms.CheckBox CheckBoxPermUsers;
        private System.Windows.Forms.CheckBox CheckBoxPermProfile;
        private System.Windows.Forms.CheckBox CheckBoxPermSignatures;
        private System.Windows.Forms.CheckBox CheckBoxPermScreenshots;
        private System.Windows.Forms.ComboBox ComboBoxPermScreenshots;
        private System.Windows.Forms.TabPage TabPageFilePermissions;
        private System.Windows.Forms.GroupBox GroupBoxFilePermissions;
        private System.Windows.Forms.Button ButtonAddFilePerm;
        private System.Windows.Forms.ListBox ListBoxFilterPath;
        private System.Windows.Forms.CheckBox CheckBoxFilePermCreateRecursive;
        private System.Windows.Forms.CheckBox CheckBoxFilePermCreateFolders;
        private System.Windows.Forms.CheckBox CheckBoxFilePermDelete;
        private System.Windows.Forms.Button ButtonDeleteFilePerm;
        private System.Windows.Forms.Button ButtonAddPickFilePerm;
        private System.Windows.Forms.Button ButtonRenameFilePermDir;
        private System.Windows.Forms.TabPage TabPageMaxFileDownloads;
        private System.Windows.Forms.GroupBox GroupBoxMaxFileDownloads;
        private System.Windows.Forms.Label LabelMaxFileDownloads;
        private System.Windows.Forms.Label LabelMaxFileDownloadsInfo;
        private System.Windows.Forms.Label LabelMaxFileDownloadsHint;
        private System.Windows.Forms.TextBox TextBoxMaxFileDownloads;
        private System.Windows.Forms.Label LabelMaxFileDownloadsUnit;
        private System.Windows.Forms.TabPage TabPageProfile;
        private System.Windows.Forms.GroupBox GroupBoxAvatar;
        private System.Windows.Forms.CheckBox CheckBoxUseAvatar;
        private System.Windows.Forms.Button ButtonBrowseAvatar;
        private System.Windows.Forms.Button ButtonRemoveAvatar;
        private System.Windows.Forms.PictureBox PictureBoxAvatar;
        private System.Windows.Forms.TextBox TextBoxPicturePath;
        private System.Windows.Forms.Label LabelAvatar;
        private System.Windows.Forms.TabPage TabPageAccountStatus;
        private System.Windows.Forms.GroupBox GroupBoxAccountStatus;
        private System.Windows.Forms.RadioButton RadioButtonAccountActive;
        private System.Windows.Forms.RadioButton RadioButtonAccountInactive;
        private System.Windows.Forms.GroupBox GroupBoxAccountInactive;
        private System.Windows.Forms.Label LabelStatusChangesubtyp;
        private System.Windows.Forms.ComboBox ComboBoxStatusChange;
        private System.Windows.Forms.Label LabelStatusChange;
        private System.Windows.Forms.GroupBox GroupBoxAccountActive;
        private System.Windows.Forms.Label LabelAccountActive;
        private System.Windows.Forms.TabPage TabPageStatistic;
        private System.Windows.Forms.Label LabelHistory;
        private System.Windows.Forms.TabPage TabPageSignatures;
        private Signatures textBoxSignature;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;

        /// <summary>
        /// Shown in the password box of an operator who has a password, until one is typed.
        /// </summary>
        private const string PasswordUnchanged = "********";
        private readonly User m_User;
        private readonly UserGroupList m_Groups;
        private readonly bool m_New;
        private bool m_PasswordTyped;

        public EditUser(User _user, UserGroupList _groups, bool _new)
        {
            m_User = _user;
            m_Groups = _groups;
            m_New = _new;
            InitializeComponent();
            ArrangeControls(this);
            TabControlParent.Dock = DockStyle.Top;
            TabControlParent.Height = PageHeight + 40;
            int width = 560;
            foreach (TabPage page in TabControlParent.TabPages)
                foreach (Control control in page.Controls)
                    width = Math.Max(width, control.Right + 16);
            ClientSize = new Size(width, PageHeight + 90);
            ButtonOk.Location = new Point(width - 190, PageHeight + 54);
            ButtonCancel.Location = new Point(width - 100, PageHeight + 54);
            ButtonOk.Text = "OK";
            ButtonCancel.Text = "Cancel";
            AcceptButton = ButtonOk;
            CancelButton = ButtonCancel;
            ColumnGroupMember.ReadOnly = ColumnGroupManager.ReadOnly = false;
        }

        /// <summary>
        /// The operator as edited.
        /// </summary>
        public User User
        {
            get { return m_User; }
        }

        /// <summary>
        /// The height a page's boxes take, below its tabs.
        /// </summary>
        private const int PageHeight = 480;

        /// <summary>
        /// Lays the children of each page and group box out one below the other (the layout the
        /// designer keeps under hidden resource names is not in the tree): a group box's children
        /// first, so that it has its height when it is placed; a box as wide as its children; a
        /// page's box that would pass the page's bottom starts a column beside the others.
        /// </summary>
        private static void ArrangeControls(Control _parent)
        {
            foreach (Control control in _parent.Controls)
                ArrangeControls(control);
            if (_parent is TabControl || _parent is Form)
                return;
            int top = _parent is GroupBox ? 18 : 6, left = 6, right = 0;
            foreach (Control control in _parent.Controls)
            {
                if (control is DataGridView || control is UserControl)
                    control.Width = 520;
                else if (!(control is CheckBox) && !(control is RadioButton) && !(control is Label) && !(control is GroupBox))
                    control.Width = 240;
                else if (!(control is GroupBox))
                    control.AutoSize = true;
                if (control.Text.Length > 0 && char.IsDigit(control.Text[0]) && (control is CheckBox || control is RadioButton || control is Label))
                    control.Text = control.Name;
                if (_parent is TabPage && top > 6 && top + control.Height > PageHeight)
                {
                    left = right + 6;
                    top = 6;
                }
                control.Location = new Point(left, top);
                right = Math.Max(right, control.Right);
                top += control.Height + 4;
            }
            if (_parent is GroupBox)
                _parent.Size = new Size(right + 6, top + 4);
        }

        private void EditUserLoad(object sender, EventArgs e)
        {
            TextBoxUserId.Text = m_User.SystemId;
            TextBoxUserId.ReadOnly = !m_New;
            TextBoxName.Text = m_User.Fullname;
            TextBoxEmail.Text = m_User.Email;
            TextBoxDescription.Text = m_User.Description;
            TextBoxAuthUN.Text = m_User.SystemId;
            TextBoxAuthPW.UseSystemPasswordChar = true;
            TextBoxAuthPW.Text = string.IsNullOrEmpty(m_User.Password) ? string.Empty : PasswordUnchanged;
            m_PasswordTyped = false;
            CheckBoxAdministrator.Checked = m_User.Level == UserLevel.Administrator;
            PictureBoxAvatar.Image = m_User.ProfilePicture;
            CheckBoxUseAvatar.Checked = m_User.ProfilePicture != null;
            DataGridViewGroups.Rows.Clear();
            foreach (UserGroup group in m_Groups.Values)
                DataGridViewGroups.Rows.Add(group, m_User.Groups != null && m_User.Groups.Contains(group.Id), false);
        }

        private void ButtonOkClick(object sender, EventArgs e)
        {
            DataGridViewGroups.EndEdit();
            string id = TextBoxUserId.Text.Trim();
            // An operator needs an id, and a new one a password of its own.
            if (id.Length == 0 || (m_New && (!m_PasswordTyped || TextBoxAuthPW.Text.Length == 0)))
            {
                MessageBox.Show(this, GlobalResources.Language.GetString("t_attention"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
                return;
            }
            m_User.SystemId = id;
            m_User.Username = id;
            m_User.Type = UserType.Internal;
            m_User.Fullname = TextBoxName.Text.Trim();
            m_User.Email = TextBoxEmail.Text.Trim();
            m_User.Description = TextBoxDescription.Text.Trim();
            m_User.Level = CheckBoxAdministrator.Checked ? UserLevel.Administrator : UserLevel.User;
            if (m_PasswordTyped)
                m_User.Password = MD5Functions.MD5Encode(TextBoxAuthPW.Text);
            m_User.Groups = new List<string>();
            foreach (DataGridViewRow row in DataGridViewGroups.Rows)
                if (Convert.ToBoolean(row.Cells[1].Value))
                    m_User.Groups.Add(((UserGroup)row.Cells[0].Value).Id);
            m_User.ProfilePicture = CheckBoxUseAvatar.Checked ? PictureBoxAvatar.Image : null;
            DialogResult = DialogResult.OK;
        }

        private void TabControlParentSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void AuthLeave(object sender, EventArgs e)
        {
            TextBoxAuthUN.Text = TextBoxAuthUN.Text.Trim();
        }

        private void AuthMouseDown(object sender, MouseEventArgs e)
        {
        }

        private void AuthKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Leaving the password box empty after typing keeps the operator's password.
        /// </summary>
        private void AuthPasswordLeave(object sender, EventArgs e)
        {
            if (m_PasswordTyped && TextBoxAuthPW.Text.Length == 0 && !string.IsNullOrEmpty(m_User.Password))
            {
                TextBoxAuthPW.Text = PasswordUnchanged;
                m_PasswordTyped = false;
            }
        }

        private void AuthPasswordMouseDown(object sender, MouseEventArgs e)
        {
            StartPasswordTyping();
        }

        private void AuthPasswordKeyPress(object sender, KeyPressEventArgs e)
        {
            StartPasswordTyping();
        }

        private void StartPasswordTyping()
        {
            if (!m_PasswordTyped)
            {
                TextBoxAuthPW.Text = string.Empty;
                m_PasswordTyped = true;
            }
        }

        private void CheckBoxGroupsAllCheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in DataGridViewGroups.Rows)
                row.Cells[1].Value = CheckBoxGroupsAll.Checked;
        }

        private void CheckBoxGroupSettingsCheckedChanged(object sender, EventArgs e)
        {
            DataGridViewGroups.Enabled = CheckBoxGroupSettings.Checked;
        }

        private void CheckBoxChatTakeOverCheckedChanged(object sender, EventArgs e)
        {
            CheckBoxChatJoinInvisible.Enabled = CheckBoxChatTakeOver.Checked;
        }

        private void CheckBoxRestrictFiletransferCheckedChanged(object sender, EventArgs e)
        {
            ComboBoxRestrictFiletransfer.Enabled = CheckBoxRestrictFiletransfer.Checked;
        }

        private void CheckBoxMaxActiveChatsCheckedChanged(object sender, EventArgs e)
        {
            NumericUpDownMaxActiveChats.Enabled = CheckBoxMaxActiveChats.Checked;
        }

        private void CheckBoxPermApiCheckedChanged(object sender, EventArgs e)
        {
        }

        private void CheckBoxPermServerSettingsCheckedChanged(object sender, EventArgs e)
        {
        }

        private void CheckBoxPermScreenshotsCheckedChanged(object sender, EventArgs e)
        {
            ComboBoxPermScreenshots.Enabled = CheckBoxPermScreenshots.Checked;
        }

        private void ButtonAddFilePermClick(object sender, EventArgs e)
        {
            if (TextBoxMaxFileDownloads.Text.Trim().Length > 0 && !ListBoxFilterPath.Items.Contains(TextBoxMaxFileDownloads.Text.Trim()))
                ListBoxFilterPath.Items.Add(TextBoxMaxFileDownloads.Text.Trim());
        }

        private void ButtonAddPickFilePermClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ListBoxFilterPath.Items.Add(dialog.SelectedPath);
        }

        private void ButtonDeleteFilePermClick(object sender, EventArgs e)
        {
            if (ListBoxFilterPath.SelectedItem != null)
                ListBoxFilterPath.Items.Remove(ListBoxFilterPath.SelectedItem);
        }

        private void ButtonRenameFilePermDirClick(object sender, EventArgs e)
        {
            if (ListBoxFilterPath.SelectedItem != null && TextBoxMaxFileDownloads.Text.Trim().Length > 0)
                ListBoxFilterPath.Items[ListBoxFilterPath.SelectedIndex] = TextBoxMaxFileDownloads.Text.Trim();
        }

        private void ListBoxFilterPathDoubleClick(object sender, EventArgs e)
        {
            if (ListBoxFilterPath.SelectedItem != null)
                TextBoxMaxFileDownloads.Text = ListBoxFilterPath.SelectedItem.ToString();
        }

        private void CheckBoxFilePermCreateRecursiveCheckedChanged(object sender, EventArgs e)
        {
        }

        private void CheckBoxFilePermCreateFoldersCheckedChanged(object sender, EventArgs e)
        {
            CheckBoxFilePermCreateRecursive.Enabled = CheckBoxFilePermCreateFolders.Checked;
        }

        private void CheckBoxFilePermDeleteCheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The operator's picture from an image file.
        /// </summary>
        private void ButtonBrowseAvatarClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    TextBoxPicturePath.Text = dialog.FileName;
                    PictureBoxAvatar.Image = Image.FromFile(dialog.FileName);
                    CheckBoxUseAvatar.Checked = true;
                }
            }
        }

        private void ButtonRemoveAvatarClick(object sender, EventArgs e)
        {
            PictureBoxAvatar.Image = null;
            TextBoxPicturePath.Text = string.Empty;
            CheckBoxUseAvatar.Checked = false;
        }

        private void RadioButtonAccountActiveCheckedChanged(object sender, EventArgs e)
        {
            GroupBoxAccountActive.Enabled = RadioButtonAccountActive.Checked;
        }

        private void RadioButtonAccountInactiveCheckedChanged(object sender, EventArgs e)
        {
            GroupBoxAccountInactive.Enabled = RadioButtonAccountInactive.Checked;
        }
    }
}
