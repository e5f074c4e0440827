/*
 * Builds the tabbed user-editing dialog, nests its controls, applies localized resources and wires
 * event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Native.Loader;

namespace RennoVo
{
    public partial class EditUser : BaseForm
    {
        /// <summary>
        /// Layout stays suspended until every control is nested and configured, then resumes once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditUser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CloseButton = new System.Windows.Forms.Button();
            this.TabControlParent = new System.Windows.Forms.TabControl();
            this.TabPageAccount = new System.Windows.Forms.TabPage();
            this.GroupBoxRights = new System.Windows.Forms.GroupBox();
            this.DataGridViewRights = new System.Windows.Forms.DataGridView();
            this.ColumnPermission = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnW = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GroupBoxAuth = new System.Windows.Forms.GroupBox();
            this.LabelAuthUN = new System.Windows.Forms.Label();
            this.LabelAuthPass = new System.Windows.Forms.Label();
            this.TextBoxAuthUN = new System.Windows.Forms.TextBox();
            this.TextBoxAuthPW = new System.Windows.Forms.TextBox();
            this.CheckBoxEnableUserLogin = new System.Windows.Forms.CheckBox();
            this.GroupBoxDetails = new System.Windows.Forms.GroupBox();
            this.CheckBoxAdministrator = new System.Windows.Forms.CheckBox();
            this.ComboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.LabelLanguages = new System.Windows.Forms.Label();
            this.TextBoxUserId = new System.Windows.Forms.TextBox();
            this.LabelUserId = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelEmail = new System.Windows.Forms.Label();
            this.TextBoxDescription = new System.Windows.Forms.TextBox();
            this.LabelDescription = new System.Windows.Forms.Label();
            this.TextBoxName = new System.Windows.Forms.TextBox();
            this.TextBoxEmail = new System.Windows.Forms.TextBox();
            this.TabPageGroups = new System.Windows.Forms.TabPage();
            this.GroupBoxGroups = new System.Windows.Forms.GroupBox();
            this.DataGridViewGroups = new System.Windows.Forms.DataGridView();
            this.ColumnGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGroupMember = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnGroupManager = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CheckBoxGroupsAll = new System.Windows.Forms.CheckBox();
            this.GroupBoxGroupSettings = new System.Windows.Forms.GroupBox();
            this.CheckBoxGroupSettings = new System.Windows.Forms.CheckBox();
            this.TabPagePermissions = new System.Windows.Forms.TabPage();
            this.GroupBoxResourcePermMonitoring = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermMonitoring = new System.Windows.Forms.ComboBox();
            this.GroupBoxResourcePermTickets = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermTickets = new System.Windows.Forms.ComboBox();
            this.GroupBoxResourcePermChatInvitationsGroups = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermChatInvitationsGroups = new System.Windows.Forms.ComboBox();
            this.GroupBoxDefaultScreenshotResolution = new System.Windows.Forms.GroupBox();
            this.ComboBoxDefaultScreenshotType = new System.Windows.Forms.ComboBox();
            this.GroupBoxChatPermissions = new System.Windows.Forms.GroupBox();
            this.CheckBoxChatAccept = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatTakeOver = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatJoin = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatJoinInvisible = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatDecline = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatForward = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatInvite = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatRate = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatTranscript = new System.Windows.Forms.CheckBox();
            this.CheckBoxChatLeave = new System.Windows.Forms.CheckBox();
            this.CheckBoxRestrictFiletransfer = new System.Windows.Forms.CheckBox();
            this.ComboBoxRestrictFiletransfer = new System.Windows.Forms.ComboBox();
            this.CheckBoxChatPriority = new System.Windows.Forms.CheckBox();
            this.GroupBoxResourcePermBlockedIPs = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermBlockedIPs = new System.Windows.Forms.ComboBox();
            this.GroupBoxMaxChats = new System.Windows.Forms.GroupBox();
            this.NumericUpDownMaxActiveChats = new System.Windows.Forms.NumericUpDown();
            this.CheckBoxMaxActiveChats = new System.Windows.Forms.CheckBox();
            this.GroupBoxResourcePermKnowledgebaseEditor = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermKnowledgebaseEditor = new System.Windows.Forms.ComboBox();
            this.GroupBoxResourcePermKnowledgebase = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermKnowledgebase = new System.Windows.Forms.ComboBox();
            this.GroupBoxResourcePermStats = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermStats = new System.Windows.Forms.ComboBox();
            this.GroupBoxResourcePermPlace = new System.Windows.Forms.GroupBox();
            this.ComboBoxResourcePermPlace = new System.Windows.Forms.ComboBox();
            this.GroupBoxPermissions = new System.Windows.Forms.GroupBox();
            this.CheckBoxPermReports = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermArchive = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermEvents = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermFeedback = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermApi = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermMailboxes = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermDatabase = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermLinks = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermServerSettings = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermUsers = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermProfile = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermSignatures = new System.Windows.Forms.CheckBox();
            this.CheckBoxPermScreenshots = new System.Windows.Forms.CheckBox();
            this.ComboBoxPermScreenshots = new System.Windows.Forms.ComboBox();
            this.TabPageFilePermissions = new System.Windows.Forms.TabPage();
            this.GroupBoxFilePermissions = new System.Windows.Forms.GroupBox();
            this.ButtonAddFilePerm = new System.Windows.Forms.Button();
            this.ListBoxFilterPath = new System.Windows.Forms.ListBox();
            this.CheckBoxFilePermCreateRecursive = new System.Windows.Forms.CheckBox();
            this.CheckBoxFilePermCreateFolders = new System.Windows.Forms.CheckBox();
            this.CheckBoxFilePermDelete = new System.Windows.Forms.CheckBox();
            this.ButtonDeleteFilePerm = new System.Windows.Forms.Button();
            this.ButtonAddPickFilePerm = new System.Windows.Forms.Button();
            this.ButtonRenameFilePermDir = new System.Windows.Forms.Button();
            this.TabPageMaxFileDownloads = new System.Windows.Forms.TabPage();
            this.GroupBoxMaxFileDownloads = new System.Windows.Forms.GroupBox();
            this.LabelMaxFileDownloads = new System.Windows.Forms.Label();
            this.LabelMaxFileDownloadsInfo = new System.Windows.Forms.Label();
            this.LabelMaxFileDownloadsHint = new System.Windows.Forms.Label();
            this.TextBoxMaxFileDownloads = new System.Windows.Forms.TextBox();
            this.LabelMaxFileDownloadsUnit = new System.Windows.Forms.Label();
            this.TabPageProfile = new System.Windows.Forms.TabPage();
            this.GroupBoxAvatar = new System.Windows.Forms.GroupBox();
            this.CheckBoxUseAvatar = new System.Windows.Forms.CheckBox();
            this.ButtonBrowseAvatar = new System.Windows.Forms.Button();
            this.ButtonRemoveAvatar = new System.Windows.Forms.Button();
            this.PictureBoxAvatar = new System.Windows.Forms.PictureBox();
            this.TextBoxPicturePath = new System.Windows.Forms.TextBox();
            this.LabelAvatar = new System.Windows.Forms.Label();
            this.TabPageAccountStatus = new System.Windows.Forms.TabPage();
            this.GroupBoxAccountStatus = new System.Windows.Forms.GroupBox();
            this.RadioButtonAccountActive = new System.Windows.Forms.RadioButton();
            this.RadioButtonAccountInactive = new System.Windows.Forms.RadioButton();
            this.GroupBoxAccountInactive = new System.Windows.Forms.GroupBox();
            this.LabelStatusChangesubtyp = new System.Windows.Forms.Label();
            this.ComboBoxStatusChange = new System.Windows.Forms.ComboBox();
            this.LabelStatusChange = new System.Windows.Forms.Label();
            this.GroupBoxAccountActive = new System.Windows.Forms.GroupBox();
            this.LabelAccountActive = new System.Windows.Forms.Label();
            this.TabPageStatistic = new System.Windows.Forms.TabPage();
            this.LabelHistory = new System.Windows.Forms.Label();
            this.TabPageSignatures = new System.Windows.Forms.TabPage();
            this.textBoxSignature = new Signatures();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.TabControlParent.SuspendLayout();
            this.TabPageAccount.SuspendLayout();
            this.GroupBoxRights.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewRights)).BeginInit();
            this.GroupBoxAuth.SuspendLayout();
            this.GroupBoxDetails.SuspendLayout();
            this.TabPageGroups.SuspendLayout();
            this.GroupBoxGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewGroups)).BeginInit();
            this.GroupBoxGroupSettings.SuspendLayout();
            this.TabPagePermissions.SuspendLayout();
            this.GroupBoxResourcePermMonitoring.SuspendLayout();
            this.GroupBoxResourcePermTickets.SuspendLayout();
            this.GroupBoxResourcePermChatInvitationsGroups.SuspendLayout();
            this.GroupBoxDefaultScreenshotResolution.SuspendLayout();
            this.GroupBoxChatPermissions.SuspendLayout();
            this.GroupBoxResourcePermBlockedIPs.SuspendLayout();
            this.GroupBoxMaxChats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMaxActiveChats)).BeginInit();
            this.GroupBoxResourcePermKnowledgebaseEditor.SuspendLayout();
            this.GroupBoxResourcePermKnowledgebase.SuspendLayout();
            this.GroupBoxResourcePermStats.SuspendLayout();
            this.GroupBoxResourcePermPlace.SuspendLayout();
            this.GroupBoxPermissions.SuspendLayout();
            this.TabPageFilePermissions.SuspendLayout();
            this.GroupBoxFilePermissions.SuspendLayout();
            this.TabPageMaxFileDownloads.SuspendLayout();
            this.GroupBoxMaxFileDownloads.SuspendLayout();
            this.TabPageProfile.SuspendLayout();
            this.GroupBoxAvatar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAvatar)).BeginInit();
            this.TabPageAccountStatus.SuspendLayout();
            this.GroupBoxAccountStatus.SuspendLayout();
            this.GroupBoxAccountInactive.SuspendLayout();
            this.GroupBoxAccountActive.SuspendLayout();
            this.TabPageStatistic.SuspendLayout();
            this.TabPageSignatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.AccessibleDescription = null;
            this.CloseButton.AccessibleName = null;
            resources.ApplyResources(this.CloseButton, NativeLoader.ReadEncryptedString(1158));
            this.CloseButton.BackgroundImage = null;
            this.CloseButton.Font = null;
            this.CloseButton.Name = NativeLoader.ReadEncryptedString(1170);
            this.CloseButton.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // TabControlParent
            // 
            this.TabControlParent.AccessibleDescription = null;
            this.TabControlParent.AccessibleName = null;
            resources.ApplyResources(this.TabControlParent, NativeLoader.ReadEncryptedString(1182));
            this.TabControlParent.BackgroundImage = null;
            this.TabControlParent.Controls.Add(this.TabPageAccount);
            this.TabControlParent.Controls.Add(this.TabPageGroups);
            this.TabControlParent.Controls.Add(this.TabPagePermissions);
            this.TabControlParent.Controls.Add(this.TabPageFilePermissions);
            this.TabControlParent.Controls.Add(this.TabPageMaxFileDownloads);
            this.TabControlParent.Controls.Add(this.TabPageProfile);
            this.TabControlParent.Controls.Add(this.TabPageAccountStatus);
            this.TabControlParent.Controls.Add(this.TabPageStatistic);
            this.TabControlParent.Controls.Add(this.TabPageSignatures);
            this.TabControlParent.Font = null;
            this.TabControlParent.Name = NativeLoader.ReadEncryptedString(1198);
            this.TabControlParent.SelectedIndex = 0;
            this.TabControlParent.SelectedIndexChanged += new System.EventHandler(this.TabControlParentSelectedIndexChanged);
            // 
            // TabPageAccount
            // 
            this.TabPageAccount.AccessibleDescription = null;
            this.TabPageAccount.AccessibleName = null;
            resources.ApplyResources(this.TabPageAccount, NativeLoader.ReadEncryptedString(1214));
            this.TabPageAccount.BackgroundImage = null;
            this.TabPageAccount.Controls.Add(this.GroupBoxRights);
            this.TabPageAccount.Controls.Add(this.GroupBoxAuth);
            this.TabPageAccount.Controls.Add(this.GroupBoxDetails);
            this.TabPageAccount.Font = null;
            this.TabPageAccount.Name = NativeLoader.ReadEncryptedString(1236);
            this.TabPageAccount.UseVisualStyleBackColor = true;
            // 
            // GroupBoxRights
            // 
            this.GroupBoxRights.AccessibleDescription = null;
            this.GroupBoxRights.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxRights, NativeLoader.ReadEncryptedString(1258));
            this.GroupBoxRights.BackgroundImage = null;
            this.GroupBoxRights.Controls.Add(this.DataGridViewRights);
            this.GroupBoxRights.Font = null;
            this.GroupBoxRights.Name = NativeLoader.ReadEncryptedString(1278);
            this.GroupBoxRights.TabStop = false;
            // 
            // DataGridViewRights
            // 
            this.DataGridViewRights.AccessibleDescription = null;
            this.DataGridViewRights.AccessibleName = null;
            this.DataGridViewRights.AllowUserToAddRows = false;
            this.DataGridViewRights.AllowUserToDeleteRows = false;
            this.DataGridViewRights.AllowUserToResizeColumns = false;
            this.DataGridViewRights.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.DataGridViewRights.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DataGridViewRights, NativeLoader.ReadEncryptedString(1298));
            this.DataGridViewRights.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewRights.BackgroundImage = null;
            this.DataGridViewRights.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataGridViewRights.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(NativeLoader.ReadEncryptedString(1320), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewRights.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewRights.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewRights.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPermission,
            this.ColumnR,
            this.ColumnW});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(NativeLoader.ReadEncryptedString(1364), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewRights.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewRights.Font = null;
            this.DataGridViewRights.GridColor = System.Drawing.Color.White;
            this.DataGridViewRights.MultiSelect = false;
            this.DataGridViewRights.Name = NativeLoader.ReadEncryptedString(1408);
            this.DataGridViewRights.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(NativeLoader.ReadEncryptedString(1430), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewRights.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridViewRights.RowHeadersVisible = false;
            this.DataGridViewRights.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ColumnPermission
            // 
            this.ColumnPermission.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnPermission, NativeLoader.ReadEncryptedString(1474));
            this.ColumnPermission.Name = NativeLoader.ReadEncryptedString(1488);
            this.ColumnPermission.ReadOnly = true;
            this.ColumnPermission.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnR
            // 
            this.ColumnR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.ColumnR, NativeLoader.ReadEncryptedString(1502));
            this.ColumnR.Name = NativeLoader.ReadEncryptedString(1518);
            // 
            // ColumnW
            // 
            this.ColumnW.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.ColumnW, NativeLoader.ReadEncryptedString(1534));
            this.ColumnW.Name = NativeLoader.ReadEncryptedString(1552);
            // 
            // GroupBoxAuth
            // 
            this.GroupBoxAuth.AccessibleDescription = null;
            this.GroupBoxAuth.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxAuth, NativeLoader.ReadEncryptedString(1570));
            this.GroupBoxAuth.BackgroundImage = null;
            this.GroupBoxAuth.Controls.Add(this.LabelAuthUN);
            this.GroupBoxAuth.Controls.Add(this.LabelAuthPass);
            this.GroupBoxAuth.Controls.Add(this.TextBoxAuthUN);
            this.GroupBoxAuth.Controls.Add(this.TextBoxAuthPW);
            this.GroupBoxAuth.Controls.Add(this.CheckBoxEnableUserLogin);
            this.GroupBoxAuth.Font = null;
            this.GroupBoxAuth.Name = NativeLoader.ReadEncryptedString(1594);
            this.GroupBoxAuth.TabStop = false;
            // 
            // LabelAuthUN
            // 
            this.LabelAuthUN.AccessibleDescription = null;
            this.LabelAuthUN.AccessibleName = null;
            resources.ApplyResources(this.LabelAuthUN, NativeLoader.ReadEncryptedString(1618));
            this.LabelAuthUN.Font = null;
            this.LabelAuthUN.Name = NativeLoader.ReadEncryptedString(1638);
            // 
            // LabelAuthPass
            // 
            this.LabelAuthPass.AccessibleDescription = null;
            this.LabelAuthPass.AccessibleName = null;
            resources.ApplyResources(this.LabelAuthPass, NativeLoader.ReadEncryptedString(1658));
            this.LabelAuthPass.Font = null;
            this.LabelAuthPass.Name = NativeLoader.ReadEncryptedString(1682);
            // 
            // TextBoxAuthUN
            // 
            this.TextBoxAuthUN.AccessibleDescription = null;
            this.TextBoxAuthUN.AccessibleName = null;
            resources.ApplyResources(this.TextBoxAuthUN, NativeLoader.ReadEncryptedString(1706));
            this.TextBoxAuthUN.BackgroundImage = null;
            this.TextBoxAuthUN.Font = null;
            this.TextBoxAuthUN.Name = NativeLoader.ReadEncryptedString(1724);
            this.TextBoxAuthUN.Leave += new System.EventHandler(this.AuthLeave);
            this.TextBoxAuthUN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AuthMouseDown);
            this.TextBoxAuthUN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AuthKeyPress);
            // 
            // TextBoxAuthPW
            // 
            this.TextBoxAuthPW.AccessibleDescription = null;
            this.TextBoxAuthPW.AccessibleName = null;
            resources.ApplyResources(this.TextBoxAuthPW, NativeLoader.ReadEncryptedString(1742));
            this.TextBoxAuthPW.BackgroundImage = null;
            this.TextBoxAuthPW.Font = null;
            this.TextBoxAuthPW.Name = NativeLoader.ReadEncryptedString(1760);
            this.TextBoxAuthPW.Leave += new System.EventHandler(this.AuthPasswordLeave);
            this.TextBoxAuthPW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AuthPasswordMouseDown);
            this.TextBoxAuthPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AuthPasswordKeyPress);
            // 
            // CheckBoxEnableUserLogin
            // 
            this.CheckBoxEnableUserLogin.AccessibleDescription = null;
            this.CheckBoxEnableUserLogin.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxEnableUserLogin, NativeLoader.ReadEncryptedString(1778));
            this.CheckBoxEnableUserLogin.BackgroundImage = null;
            this.CheckBoxEnableUserLogin.Font = null;
            this.CheckBoxEnableUserLogin.Name = NativeLoader.ReadEncryptedString(1796);
            this.CheckBoxEnableUserLogin.UseVisualStyleBackColor = true;
            // 
            // GroupBoxDetails
            // 
            this.GroupBoxDetails.AccessibleDescription = null;
            this.GroupBoxDetails.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxDetails, NativeLoader.ReadEncryptedString(1814));
            this.GroupBoxDetails.BackgroundImage = null;
            this.GroupBoxDetails.Controls.Add(this.CheckBoxAdministrator);
            this.GroupBoxDetails.Controls.Add(this.ComboBoxLanguages);
            this.GroupBoxDetails.Controls.Add(this.LabelLanguages);
            this.GroupBoxDetails.Controls.Add(this.TextBoxUserId);
            this.GroupBoxDetails.Controls.Add(this.LabelUserId);
            this.GroupBoxDetails.Controls.Add(this.LabelName);
            this.GroupBoxDetails.Controls.Add(this.LabelEmail);
            this.GroupBoxDetails.Controls.Add(this.TextBoxDescription);
            this.GroupBoxDetails.Controls.Add(this.LabelDescription);
            this.GroupBoxDetails.Controls.Add(this.TextBoxName);
            this.GroupBoxDetails.Controls.Add(this.TextBoxEmail);
            this.GroupBoxDetails.Font = null;
            this.GroupBoxDetails.Name = NativeLoader.ReadEncryptedString(1844);
            this.GroupBoxDetails.TabStop = false;
            // 
            // CheckBoxAdministrator
            // 
            this.CheckBoxAdministrator.AccessibleDescription = null;
            this.CheckBoxAdministrator.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAdministrator, NativeLoader.ReadEncryptedString(1874));
            this.CheckBoxAdministrator.BackgroundImage = null;
            this.CheckBoxAdministrator.Font = null;
            this.CheckBoxAdministrator.Name = NativeLoader.ReadEncryptedString(1902);
            this.CheckBoxAdministrator.UseVisualStyleBackColor = true;
            // 
            // ComboBoxLanguages
            // 
            this.ComboBoxLanguages.AccessibleDescription = null;
            this.ComboBoxLanguages.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxLanguages, NativeLoader.ReadEncryptedString(1930));
            this.ComboBoxLanguages.BackgroundImage = null;
            this.ComboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLanguages.Font = null;
            this.ComboBoxLanguages.FormattingEnabled = true;
            this.ComboBoxLanguages.Name = NativeLoader.ReadEncryptedString(1966);
            // 
            // LabelLanguages
            // 
            this.LabelLanguages.AccessibleDescription = null;
            this.LabelLanguages.AccessibleName = null;
            resources.ApplyResources(this.LabelLanguages, NativeLoader.ReadEncryptedString(2002));
            this.LabelLanguages.Font = null;
            this.LabelLanguages.Name = NativeLoader.ReadEncryptedString(2038);
            // 
            // TextBoxUserId
            // 
            this.TextBoxUserId.AccessibleDescription = null;
            this.TextBoxUserId.AccessibleName = null;
            resources.ApplyResources(this.TextBoxUserId, NativeLoader.ReadEncryptedString(2074));
            this.TextBoxUserId.BackgroundImage = null;
            this.TextBoxUserId.Font = null;
            this.TextBoxUserId.Name = NativeLoader.ReadEncryptedString(2092);
            // 
            // LabelUserId
            // 
            this.LabelUserId.AccessibleDescription = null;
            this.LabelUserId.AccessibleName = null;
            resources.ApplyResources(this.LabelUserId, NativeLoader.ReadEncryptedString(2110));
            this.LabelUserId.Font = null;
            this.LabelUserId.Name = NativeLoader.ReadEncryptedString(2130);
            // 
            // LabelName
            // 
            this.LabelName.AccessibleDescription = null;
            this.LabelName.AccessibleName = null;
            resources.ApplyResources(this.LabelName, NativeLoader.ReadEncryptedString(2150));
            this.LabelName.Font = null;
            this.LabelName.Name = NativeLoader.ReadEncryptedString(2168);
            // 
            // LabelEmail
            // 
            this.LabelEmail.AccessibleDescription = null;
            this.LabelEmail.AccessibleName = null;
            resources.ApplyResources(this.LabelEmail, NativeLoader.ReadEncryptedString(2186));
            this.LabelEmail.Font = null;
            this.LabelEmail.Name = NativeLoader.ReadEncryptedString(2202);
            // 
            // TextBoxDescription
            // 
            this.TextBoxDescription.AccessibleDescription = null;
            this.TextBoxDescription.AccessibleName = null;
            resources.ApplyResources(this.TextBoxDescription, NativeLoader.ReadEncryptedString(2218));
            this.TextBoxDescription.BackgroundImage = null;
            this.TextBoxDescription.Font = null;
            this.TextBoxDescription.Name = NativeLoader.ReadEncryptedString(2248);
            // 
            // LabelDescription
            // 
            this.LabelDescription.AccessibleDescription = null;
            this.LabelDescription.AccessibleName = null;
            resources.ApplyResources(this.LabelDescription, NativeLoader.ReadEncryptedString(2278));
            this.LabelDescription.Font = null;
            this.LabelDescription.Name = NativeLoader.ReadEncryptedString(2308);
            // 
            // TextBoxName
            // 
            this.TextBoxName.AccessibleDescription = null;
            this.TextBoxName.AccessibleName = null;
            resources.ApplyResources(this.TextBoxName, NativeLoader.ReadEncryptedString(2338));
            this.TextBoxName.BackgroundImage = null;
            this.TextBoxName.Font = null;
            this.TextBoxName.Name = NativeLoader.ReadEncryptedString(2354);
            // 
            // TextBoxEmail
            // 
            this.TextBoxEmail.AccessibleDescription = null;
            this.TextBoxEmail.AccessibleName = null;
            resources.ApplyResources(this.TextBoxEmail, NativeLoader.ReadEncryptedString(2370));
            this.TextBoxEmail.BackgroundImage = null;
            this.TextBoxEmail.Font = null;
            this.TextBoxEmail.Name = NativeLoader.ReadEncryptedString(2382);
            // 
            // TabPageGroups
            // 
            this.TabPageGroups.AccessibleDescription = null;
            this.TabPageGroups.AccessibleName = null;
            resources.ApplyResources(this.TabPageGroups, NativeLoader.ReadEncryptedString(2394));
            this.TabPageGroups.BackgroundImage = null;
            this.TabPageGroups.Controls.Add(this.GroupBoxGroups);
            this.TabPageGroups.Controls.Add(this.GroupBoxGroupSettings);
            this.TabPageGroups.Font = null;
            this.TabPageGroups.Name = NativeLoader.ReadEncryptedString(2430);
            this.TabPageGroups.UseVisualStyleBackColor = true;
            // 
            // GroupBoxGroups
            // 
            this.GroupBoxGroups.AccessibleDescription = null;
            this.GroupBoxGroups.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxGroups, NativeLoader.ReadEncryptedString(2466));
            this.GroupBoxGroups.BackgroundImage = null;
            this.GroupBoxGroups.Controls.Add(this.DataGridViewGroups);
            this.GroupBoxGroups.Controls.Add(this.CheckBoxGroupsAll);
            this.GroupBoxGroups.Font = null;
            this.GroupBoxGroups.Name = NativeLoader.ReadEncryptedString(2490);
            this.GroupBoxGroups.TabStop = false;
            // 
            // DataGridViewGroups
            // 
            this.DataGridViewGroups.AccessibleDescription = null;
            this.DataGridViewGroups.AccessibleName = null;
            this.DataGridViewGroups.AllowUserToAddRows = false;
            this.DataGridViewGroups.AllowUserToDeleteRows = false;
            this.DataGridViewGroups.AllowUserToResizeColumns = false;
            this.DataGridViewGroups.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewGroups, NativeLoader.ReadEncryptedString(2514));
            this.DataGridViewGroups.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewGroups.BackgroundImage = null;
            this.DataGridViewGroups.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataGridViewGroups.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(NativeLoader.ReadEncryptedString(2540), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewGroups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGridViewGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnGroup,
            this.ColumnGroupMember,
            this.ColumnGroupManager});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(NativeLoader.ReadEncryptedString(2584), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewGroups.DefaultCellStyle = dataGridViewCellStyle6;
            this.DataGridViewGroups.Font = null;
            this.DataGridViewGroups.GridColor = System.Drawing.Color.White;
            this.DataGridViewGroups.MultiSelect = false;
            this.DataGridViewGroups.Name = NativeLoader.ReadEncryptedString(2628);
            this.DataGridViewGroups.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(NativeLoader.ReadEncryptedString(2654), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewGroups.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DataGridViewGroups.RowHeadersVisible = false;
            this.DataGridViewGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ColumnGroup
            // 
            this.ColumnGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnGroup, NativeLoader.ReadEncryptedString(2698));
            this.ColumnGroup.Name = NativeLoader.ReadEncryptedString(2754);
            this.ColumnGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnGroupMember
            // 
            this.ColumnGroupMember.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnGroupMember, NativeLoader.ReadEncryptedString(2810));
            this.ColumnGroupMember.Name = NativeLoader.ReadEncryptedString(2868);
            // 
            // ColumnGroupManager
            // 
            this.ColumnGroupManager.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnGroupManager, NativeLoader.ReadEncryptedString(2926));
            this.ColumnGroupManager.Name = NativeLoader.ReadEncryptedString(2984);
            // 
            // CheckBoxGroupsAll
            // 
            this.CheckBoxGroupsAll.AccessibleDescription = null;
            this.CheckBoxGroupsAll.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxGroupsAll, NativeLoader.ReadEncryptedString(3042));
            this.CheckBoxGroupsAll.BackgroundImage = null;
            this.CheckBoxGroupsAll.Font = null;
            this.CheckBoxGroupsAll.Name = NativeLoader.ReadEncryptedString(3092);
            this.CheckBoxGroupsAll.UseCompatibleTextRendering = true;
            this.CheckBoxGroupsAll.UseVisualStyleBackColor = true;
            this.CheckBoxGroupsAll.CheckedChanged += new System.EventHandler(this.CheckBoxGroupsAllCheckedChanged);
            // 
            // GroupBoxGroupSettings
            // 
            this.GroupBoxGroupSettings.AccessibleDescription = null;
            this.GroupBoxGroupSettings.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxGroupSettings, NativeLoader.ReadEncryptedString(3142));
            this.GroupBoxGroupSettings.BackgroundImage = null;
            this.GroupBoxGroupSettings.Controls.Add(this.CheckBoxGroupSettings);
            this.GroupBoxGroupSettings.Font = null;
            this.GroupBoxGroupSettings.Name = NativeLoader.ReadEncryptedString(3172);
            this.GroupBoxGroupSettings.TabStop = false;
            // 
            // CheckBoxGroupSettings
            // 
            this.CheckBoxGroupSettings.AccessibleDescription = null;
            this.CheckBoxGroupSettings.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxGroupSettings, NativeLoader.ReadEncryptedString(3202));
            this.CheckBoxGroupSettings.BackgroundImage = null;
            this.CheckBoxGroupSettings.Font = null;
            this.CheckBoxGroupSettings.Name = NativeLoader.ReadEncryptedString(3232);
            this.CheckBoxGroupSettings.UseCompatibleTextRendering = true;
            this.CheckBoxGroupSettings.UseVisualStyleBackColor = true;
            this.CheckBoxGroupSettings.CheckedChanged += new System.EventHandler(this.CheckBoxGroupSettingsCheckedChanged);
            // 
            // TabPagePermissions
            // 
            this.TabPagePermissions.AccessibleDescription = null;
            this.TabPagePermissions.AccessibleName = null;
            resources.ApplyResources(this.TabPagePermissions, NativeLoader.ReadEncryptedString(3262));
            this.TabPagePermissions.BackgroundImage = null;
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermMonitoring);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermTickets);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermChatInvitationsGroups);
            this.TabPagePermissions.Controls.Add(this.GroupBoxDefaultScreenshotResolution);
            this.TabPagePermissions.Controls.Add(this.GroupBoxChatPermissions);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermBlockedIPs);
            this.TabPagePermissions.Controls.Add(this.GroupBoxMaxChats);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermKnowledgebaseEditor);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermKnowledgebase);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermStats);
            this.TabPagePermissions.Controls.Add(this.GroupBoxResourcePermPlace);
            this.TabPagePermissions.Controls.Add(this.GroupBoxPermissions);
            this.TabPagePermissions.Font = null;
            this.TabPagePermissions.Name = NativeLoader.ReadEncryptedString(3278);
            this.TabPagePermissions.UseVisualStyleBackColor = true;
            // 
            // GroupBoxResourcePermMonitoring
            // 
            this.GroupBoxResourcePermMonitoring.AccessibleDescription = null;
            this.GroupBoxResourcePermMonitoring.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermMonitoring, NativeLoader.ReadEncryptedString(3294));
            this.GroupBoxResourcePermMonitoring.BackgroundImage = null;
            this.GroupBoxResourcePermMonitoring.Controls.Add(this.ComboBoxResourcePermMonitoring);
            this.GroupBoxResourcePermMonitoring.Font = null;
            this.GroupBoxResourcePermMonitoring.Name = NativeLoader.ReadEncryptedString(3316);
            this.GroupBoxResourcePermMonitoring.TabStop = false;
            // 
            // ComboBoxResourcePermMonitoring
            // 
            this.ComboBoxResourcePermMonitoring.AccessibleDescription = null;
            this.ComboBoxResourcePermMonitoring.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermMonitoring, NativeLoader.ReadEncryptedString(3338));
            this.ComboBoxResourcePermMonitoring.BackgroundImage = null;
            this.ComboBoxResourcePermMonitoring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermMonitoring.DropDownWidth = 350;
            this.ComboBoxResourcePermMonitoring.Font = null;
            this.ComboBoxResourcePermMonitoring.FormattingEnabled = true;
            this.ComboBoxResourcePermMonitoring.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(3360)),
            resources.GetString(NativeLoader.ReadEncryptedString(3394)),
            resources.GetString(NativeLoader.ReadEncryptedString(3430))});
            this.ComboBoxResourcePermMonitoring.Name = NativeLoader.ReadEncryptedString(3466);
            // 
            // GroupBoxResourcePermTickets
            // 
            this.GroupBoxResourcePermTickets.AccessibleDescription = null;
            this.GroupBoxResourcePermTickets.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermTickets, NativeLoader.ReadEncryptedString(3488));
            this.GroupBoxResourcePermTickets.BackgroundImage = null;
            this.GroupBoxResourcePermTickets.Controls.Add(this.ComboBoxResourcePermTickets);
            this.GroupBoxResourcePermTickets.Font = null;
            this.GroupBoxResourcePermTickets.Name = NativeLoader.ReadEncryptedString(3504);
            this.GroupBoxResourcePermTickets.TabStop = false;
            // 
            // ComboBoxResourcePermTickets
            // 
            this.ComboBoxResourcePermTickets.AccessibleDescription = null;
            this.ComboBoxResourcePermTickets.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermTickets, NativeLoader.ReadEncryptedString(3520));
            this.ComboBoxResourcePermTickets.BackgroundImage = null;
            this.ComboBoxResourcePermTickets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermTickets.DropDownWidth = 350;
            this.ComboBoxResourcePermTickets.Font = null;
            this.ComboBoxResourcePermTickets.FormattingEnabled = true;
            this.ComboBoxResourcePermTickets.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(3536)),
            resources.GetString(NativeLoader.ReadEncryptedString(3564)),
            resources.GetString(NativeLoader.ReadEncryptedString(3594))});
            this.ComboBoxResourcePermTickets.Name = NativeLoader.ReadEncryptedString(3624);
            // 
            // GroupBoxResourcePermChatInvitationsGroups
            // 
            this.GroupBoxResourcePermChatInvitationsGroups.AccessibleDescription = null;
            this.GroupBoxResourcePermChatInvitationsGroups.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermChatInvitationsGroups, NativeLoader.ReadEncryptedString(3640));
            this.GroupBoxResourcePermChatInvitationsGroups.BackgroundImage = null;
            this.GroupBoxResourcePermChatInvitationsGroups.Controls.Add(this.ComboBoxResourcePermChatInvitationsGroups);
            this.GroupBoxResourcePermChatInvitationsGroups.Font = null;
            this.GroupBoxResourcePermChatInvitationsGroups.Name = NativeLoader.ReadEncryptedString(3674);
            this.GroupBoxResourcePermChatInvitationsGroups.TabStop = false;
            // 
            // ComboBoxResourcePermChatInvitationsGroups
            // 
            this.ComboBoxResourcePermChatInvitationsGroups.AccessibleDescription = null;
            this.ComboBoxResourcePermChatInvitationsGroups.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermChatInvitationsGroups, NativeLoader.ReadEncryptedString(3708));
            this.ComboBoxResourcePermChatInvitationsGroups.BackgroundImage = null;
            this.ComboBoxResourcePermChatInvitationsGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermChatInvitationsGroups.DropDownWidth = 350;
            this.ComboBoxResourcePermChatInvitationsGroups.Font = null;
            this.ComboBoxResourcePermChatInvitationsGroups.FormattingEnabled = true;
            this.ComboBoxResourcePermChatInvitationsGroups.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(3742)),
            resources.GetString(NativeLoader.ReadEncryptedString(3788)),
            resources.GetString(NativeLoader.ReadEncryptedString(3836))});
            this.ComboBoxResourcePermChatInvitationsGroups.Name = NativeLoader.ReadEncryptedString(3884);
            // 
            // GroupBoxDefaultScreenshotResolution
            // 
            this.GroupBoxDefaultScreenshotResolution.AccessibleDescription = null;
            this.GroupBoxDefaultScreenshotResolution.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxDefaultScreenshotResolution, NativeLoader.ReadEncryptedString(3918));
            this.GroupBoxDefaultScreenshotResolution.BackgroundImage = null;
            this.GroupBoxDefaultScreenshotResolution.Controls.Add(this.ComboBoxDefaultScreenshotType);
            this.GroupBoxDefaultScreenshotResolution.Font = null;
            this.GroupBoxDefaultScreenshotResolution.Name = NativeLoader.ReadEncryptedString(3960);
            this.GroupBoxDefaultScreenshotResolution.TabStop = false;
            // 
            // ComboBoxDefaultScreenshotType
            // 
            this.ComboBoxDefaultScreenshotType.AccessibleDescription = null;
            this.ComboBoxDefaultScreenshotType.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxDefaultScreenshotType, NativeLoader.ReadEncryptedString(4002));
            this.ComboBoxDefaultScreenshotType.BackgroundImage = null;
            this.ComboBoxDefaultScreenshotType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDefaultScreenshotType.DropDownWidth = 350;
            this.ComboBoxDefaultScreenshotType.Font = null;
            this.ComboBoxDefaultScreenshotType.FormattingEnabled = true;
            this.ComboBoxDefaultScreenshotType.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(4044)),
            resources.GetString(NativeLoader.ReadEncryptedString(4098))});
            this.ComboBoxDefaultScreenshotType.Name = NativeLoader.ReadEncryptedString(4154);
            // 
            // GroupBoxChatPermissions
            // 
            this.GroupBoxChatPermissions.AccessibleDescription = null;
            this.GroupBoxChatPermissions.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxChatPermissions, NativeLoader.ReadEncryptedString(4196));
            this.GroupBoxChatPermissions.BackgroundImage = null;
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatAccept);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatTakeOver);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatJoin);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatJoinInvisible);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatDecline);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatForward);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatInvite);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatRate);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatTranscript);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatLeave);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxRestrictFiletransfer);
            this.GroupBoxChatPermissions.Controls.Add(this.ComboBoxRestrictFiletransfer);
            this.GroupBoxChatPermissions.Controls.Add(this.CheckBoxChatPriority);
            this.GroupBoxChatPermissions.Font = null;
            this.GroupBoxChatPermissions.Name = NativeLoader.ReadEncryptedString(4214);
            this.GroupBoxChatPermissions.TabStop = false;
            // 
            // CheckBoxChatAccept
            // 
            this.CheckBoxChatAccept.AccessibleDescription = null;
            this.CheckBoxChatAccept.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatAccept, NativeLoader.ReadEncryptedString(4232));
            this.CheckBoxChatAccept.BackgroundImage = null;
            this.CheckBoxChatAccept.Checked = true;
            this.CheckBoxChatAccept.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatAccept.Font = null;
            this.CheckBoxChatAccept.Name = NativeLoader.ReadEncryptedString(4266);
            this.CheckBoxChatAccept.UseCompatibleTextRendering = true;
            this.CheckBoxChatAccept.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatTakeOver
            // 
            this.CheckBoxChatTakeOver.AccessibleDescription = null;
            this.CheckBoxChatTakeOver.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatTakeOver, NativeLoader.ReadEncryptedString(4300));
            this.CheckBoxChatTakeOver.BackgroundImage = null;
            this.CheckBoxChatTakeOver.Font = null;
            this.CheckBoxChatTakeOver.Name = NativeLoader.ReadEncryptedString(4338);
            this.CheckBoxChatTakeOver.UseCompatibleTextRendering = true;
            this.CheckBoxChatTakeOver.UseVisualStyleBackColor = true;
            this.CheckBoxChatTakeOver.CheckedChanged += new System.EventHandler(this.CheckBoxChatTakeOverCheckedChanged);
            // 
            // CheckBoxChatJoin
            // 
            this.CheckBoxChatJoin.AccessibleDescription = null;
            this.CheckBoxChatJoin.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatJoin, NativeLoader.ReadEncryptedString(4376));
            this.CheckBoxChatJoin.BackgroundImage = null;
            this.CheckBoxChatJoin.Checked = true;
            this.CheckBoxChatJoin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatJoin.Font = null;
            this.CheckBoxChatJoin.Name = NativeLoader.ReadEncryptedString(4398);
            this.CheckBoxChatJoin.UseCompatibleTextRendering = true;
            this.CheckBoxChatJoin.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatJoinInvisible
            // 
            this.CheckBoxChatJoinInvisible.AccessibleDescription = null;
            this.CheckBoxChatJoinInvisible.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatJoinInvisible, NativeLoader.ReadEncryptedString(4420));
            this.CheckBoxChatJoinInvisible.BackgroundImage = null;
            this.CheckBoxChatJoinInvisible.Checked = true;
            this.CheckBoxChatJoinInvisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatJoinInvisible.Font = null;
            this.CheckBoxChatJoinInvisible.Name = NativeLoader.ReadEncryptedString(4446);
            this.CheckBoxChatJoinInvisible.UseCompatibleTextRendering = true;
            this.CheckBoxChatJoinInvisible.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatDecline
            // 
            this.CheckBoxChatDecline.AccessibleDescription = null;
            this.CheckBoxChatDecline.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatDecline, NativeLoader.ReadEncryptedString(4472));
            this.CheckBoxChatDecline.BackgroundImage = null;
            this.CheckBoxChatDecline.Checked = true;
            this.CheckBoxChatDecline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatDecline.Font = null;
            this.CheckBoxChatDecline.Name = NativeLoader.ReadEncryptedString(4510);
            this.CheckBoxChatDecline.UseCompatibleTextRendering = true;
            this.CheckBoxChatDecline.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatForward
            // 
            this.CheckBoxChatForward.AccessibleDescription = null;
            this.CheckBoxChatForward.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatForward, NativeLoader.ReadEncryptedString(4548));
            this.CheckBoxChatForward.BackgroundImage = null;
            this.CheckBoxChatForward.Checked = true;
            this.CheckBoxChatForward.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatForward.Font = null;
            this.CheckBoxChatForward.Name = NativeLoader.ReadEncryptedString(4590);
            this.CheckBoxChatForward.UseCompatibleTextRendering = true;
            this.CheckBoxChatForward.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatInvite
            // 
            this.CheckBoxChatInvite.AccessibleDescription = null;
            this.CheckBoxChatInvite.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatInvite, NativeLoader.ReadEncryptedString(4632));
            this.CheckBoxChatInvite.BackgroundImage = null;
            this.CheckBoxChatInvite.Checked = true;
            this.CheckBoxChatInvite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatInvite.Font = null;
            this.CheckBoxChatInvite.Name = NativeLoader.ReadEncryptedString(4680);
            this.CheckBoxChatInvite.UseCompatibleTextRendering = true;
            this.CheckBoxChatInvite.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatRate
            // 
            this.CheckBoxChatRate.AccessibleDescription = null;
            this.CheckBoxChatRate.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatRate, NativeLoader.ReadEncryptedString(4728));
            this.CheckBoxChatRate.BackgroundImage = null;
            this.CheckBoxChatRate.Checked = true;
            this.CheckBoxChatRate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatRate.Font = null;
            this.CheckBoxChatRate.Name = NativeLoader.ReadEncryptedString(4764);
            this.CheckBoxChatRate.UseCompatibleTextRendering = true;
            this.CheckBoxChatRate.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatTranscript
            // 
            this.CheckBoxChatTranscript.AccessibleDescription = null;
            this.CheckBoxChatTranscript.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatTranscript, NativeLoader.ReadEncryptedString(4800));
            this.CheckBoxChatTranscript.BackgroundImage = null;
            this.CheckBoxChatTranscript.Checked = true;
            this.CheckBoxChatTranscript.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatTranscript.Font = null;
            this.CheckBoxChatTranscript.Name = NativeLoader.ReadEncryptedString(4826);
            this.CheckBoxChatTranscript.UseCompatibleTextRendering = true;
            this.CheckBoxChatTranscript.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChatLeave
            // 
            this.CheckBoxChatLeave.AccessibleDescription = null;
            this.CheckBoxChatLeave.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatLeave, NativeLoader.ReadEncryptedString(4852));
            this.CheckBoxChatLeave.BackgroundImage = null;
            this.CheckBoxChatLeave.Font = null;
            this.CheckBoxChatLeave.Name = NativeLoader.ReadEncryptedString(4886);
            this.CheckBoxChatLeave.UseCompatibleTextRendering = true;
            this.CheckBoxChatLeave.UseVisualStyleBackColor = true;
            // 
            // CheckBoxRestrictFiletransfer
            // 
            this.CheckBoxRestrictFiletransfer.AccessibleDescription = null;
            this.CheckBoxRestrictFiletransfer.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxRestrictFiletransfer, NativeLoader.ReadEncryptedString(4920));
            this.CheckBoxRestrictFiletransfer.BackgroundImage = null;
            this.CheckBoxRestrictFiletransfer.Font = null;
            this.CheckBoxRestrictFiletransfer.Name = NativeLoader.ReadEncryptedString(4936);
            this.CheckBoxRestrictFiletransfer.UseCompatibleTextRendering = true;
            this.CheckBoxRestrictFiletransfer.UseVisualStyleBackColor = true;
            this.CheckBoxRestrictFiletransfer.CheckedChanged += new System.EventHandler(this.CheckBoxRestrictFiletransferCheckedChanged);
            // 
            // ComboBoxRestrictFiletransfer
            // 
            this.ComboBoxRestrictFiletransfer.AccessibleDescription = null;
            this.ComboBoxRestrictFiletransfer.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxRestrictFiletransfer, NativeLoader.ReadEncryptedString(4952));
            this.ComboBoxRestrictFiletransfer.BackgroundImage = null;
            this.ComboBoxRestrictFiletransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRestrictFiletransfer.DropDownWidth = 350;
            this.ComboBoxRestrictFiletransfer.Font = null;
            this.ComboBoxRestrictFiletransfer.FormattingEnabled = true;
            this.ComboBoxRestrictFiletransfer.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(4970)),
            resources.GetString(NativeLoader.ReadEncryptedString(5000)),
            resources.GetString(NativeLoader.ReadEncryptedString(5032))});
            this.ComboBoxRestrictFiletransfer.Name = NativeLoader.ReadEncryptedString(5064);
            // 
            // CheckBoxChatPriority
            // 
            this.CheckBoxChatPriority.AccessibleDescription = null;
            this.CheckBoxChatPriority.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChatPriority, NativeLoader.ReadEncryptedString(5082));
            this.CheckBoxChatPriority.BackgroundImage = null;
            this.CheckBoxChatPriority.Checked = true;
            this.CheckBoxChatPriority.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxChatPriority.Font = null;
            this.CheckBoxChatPriority.Name = NativeLoader.ReadEncryptedString(5134);
            this.CheckBoxChatPriority.UseCompatibleTextRendering = true;
            this.CheckBoxChatPriority.UseVisualStyleBackColor = true;
            // 
            // GroupBoxResourcePermBlockedIPs
            // 
            this.GroupBoxResourcePermBlockedIPs.AccessibleDescription = null;
            this.GroupBoxResourcePermBlockedIPs.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermBlockedIPs, NativeLoader.ReadEncryptedString(5186));
            this.GroupBoxResourcePermBlockedIPs.BackgroundImage = null;
            this.GroupBoxResourcePermBlockedIPs.Controls.Add(this.ComboBoxResourcePermBlockedIPs);
            this.GroupBoxResourcePermBlockedIPs.Font = null;
            this.GroupBoxResourcePermBlockedIPs.Name = NativeLoader.ReadEncryptedString(5208);
            this.GroupBoxResourcePermBlockedIPs.TabStop = false;
            // 
            // ComboBoxResourcePermBlockedIPs
            // 
            this.ComboBoxResourcePermBlockedIPs.AccessibleDescription = null;
            this.ComboBoxResourcePermBlockedIPs.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermBlockedIPs, NativeLoader.ReadEncryptedString(5230));
            this.ComboBoxResourcePermBlockedIPs.BackgroundImage = null;
            this.ComboBoxResourcePermBlockedIPs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermBlockedIPs.DropDownWidth = 350;
            this.ComboBoxResourcePermBlockedIPs.Font = null;
            this.ComboBoxResourcePermBlockedIPs.FormattingEnabled = true;
            this.ComboBoxResourcePermBlockedIPs.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(5252)),
            resources.GetString(NativeLoader.ReadEncryptedString(5286)),
            resources.GetString(NativeLoader.ReadEncryptedString(5322))});
            this.ComboBoxResourcePermBlockedIPs.Name = NativeLoader.ReadEncryptedString(5358);
            // 
            // GroupBoxMaxChats
            // 
            this.GroupBoxMaxChats.AccessibleDescription = null;
            this.GroupBoxMaxChats.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxMaxChats, NativeLoader.ReadEncryptedString(5380));
            this.GroupBoxMaxChats.BackgroundImage = null;
            this.GroupBoxMaxChats.Controls.Add(this.NumericUpDownMaxActiveChats);
            this.GroupBoxMaxChats.Controls.Add(this.CheckBoxMaxActiveChats);
            this.GroupBoxMaxChats.Font = null;
            this.GroupBoxMaxChats.Name = NativeLoader.ReadEncryptedString(5410);
            this.GroupBoxMaxChats.TabStop = false;
            // 
            // NumericUpDownMaxActiveChats
            // 
            this.NumericUpDownMaxActiveChats.AccessibleDescription = null;
            this.NumericUpDownMaxActiveChats.AccessibleName = null;
            resources.ApplyResources(this.NumericUpDownMaxActiveChats, NativeLoader.ReadEncryptedString(5440));
            this.NumericUpDownMaxActiveChats.Font = null;
            this.NumericUpDownMaxActiveChats.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.NumericUpDownMaxActiveChats.Name = NativeLoader.ReadEncryptedString(5466);
            this.NumericUpDownMaxActiveChats.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // CheckBoxMaxActiveChats
            // 
            this.CheckBoxMaxActiveChats.AccessibleDescription = null;
            this.CheckBoxMaxActiveChats.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxMaxActiveChats, NativeLoader.ReadEncryptedString(5492));
            this.CheckBoxMaxActiveChats.BackgroundImage = null;
            this.CheckBoxMaxActiveChats.Checked = true;
            this.CheckBoxMaxActiveChats.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxMaxActiveChats.Font = null;
            this.CheckBoxMaxActiveChats.Name = NativeLoader.ReadEncryptedString(5532);
            this.CheckBoxMaxActiveChats.UseCompatibleTextRendering = true;
            this.CheckBoxMaxActiveChats.UseVisualStyleBackColor = true;
            this.CheckBoxMaxActiveChats.CheckedChanged += new System.EventHandler(this.CheckBoxMaxActiveChatsCheckedChanged);
            // 
            // GroupBoxResourcePermKnowledgebaseEditor
            // 
            this.GroupBoxResourcePermKnowledgebaseEditor.AccessibleDescription = null;
            this.GroupBoxResourcePermKnowledgebaseEditor.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermKnowledgebaseEditor, NativeLoader.ReadEncryptedString(5572));
            this.GroupBoxResourcePermKnowledgebaseEditor.BackgroundImage = null;
            this.GroupBoxResourcePermKnowledgebaseEditor.Controls.Add(this.ComboBoxResourcePermKnowledgebaseEditor);
            this.GroupBoxResourcePermKnowledgebaseEditor.Font = null;
            this.GroupBoxResourcePermKnowledgebaseEditor.Name = NativeLoader.ReadEncryptedString(5614);
            this.GroupBoxResourcePermKnowledgebaseEditor.TabStop = false;
            // 
            // ComboBoxResourcePermKnowledgebaseEditor
            // 
            this.ComboBoxResourcePermKnowledgebaseEditor.AccessibleDescription = null;
            this.ComboBoxResourcePermKnowledgebaseEditor.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermKnowledgebaseEditor, NativeLoader.ReadEncryptedString(5656));
            this.ComboBoxResourcePermKnowledgebaseEditor.BackgroundImage = null;
            this.ComboBoxResourcePermKnowledgebaseEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermKnowledgebaseEditor.DropDownWidth = 350;
            this.ComboBoxResourcePermKnowledgebaseEditor.Font = null;
            this.ComboBoxResourcePermKnowledgebaseEditor.FormattingEnabled = true;
            this.ComboBoxResourcePermKnowledgebaseEditor.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(5698)),
            resources.GetString(NativeLoader.ReadEncryptedString(5752)),
            resources.GetString(NativeLoader.ReadEncryptedString(5808))});
            this.ComboBoxResourcePermKnowledgebaseEditor.Name = NativeLoader.ReadEncryptedString(5864);
            // 
            // GroupBoxResourcePermKnowledgebase
            // 
            this.GroupBoxResourcePermKnowledgebase.AccessibleDescription = null;
            this.GroupBoxResourcePermKnowledgebase.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermKnowledgebase, NativeLoader.ReadEncryptedString(5906));
            this.GroupBoxResourcePermKnowledgebase.BackgroundImage = null;
            this.GroupBoxResourcePermKnowledgebase.Controls.Add(this.ComboBoxResourcePermKnowledgebase);
            this.GroupBoxResourcePermKnowledgebase.Font = null;
            this.GroupBoxResourcePermKnowledgebase.Name = NativeLoader.ReadEncryptedString(5928);
            this.GroupBoxResourcePermKnowledgebase.TabStop = false;
            // 
            // ComboBoxResourcePermKnowledgebase
            // 
            this.ComboBoxResourcePermKnowledgebase.AccessibleDescription = null;
            this.ComboBoxResourcePermKnowledgebase.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermKnowledgebase, NativeLoader.ReadEncryptedString(5950));
            this.ComboBoxResourcePermKnowledgebase.BackgroundImage = null;
            this.ComboBoxResourcePermKnowledgebase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermKnowledgebase.DropDownWidth = 350;
            this.ComboBoxResourcePermKnowledgebase.Font = null;
            this.ComboBoxResourcePermKnowledgebase.FormattingEnabled = true;
            this.ComboBoxResourcePermKnowledgebase.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(5976)),
            resources.GetString(NativeLoader.ReadEncryptedString(6014)),
            resources.GetString(NativeLoader.ReadEncryptedString(6054))});
            this.ComboBoxResourcePermKnowledgebase.Name = NativeLoader.ReadEncryptedString(6094);
            // 
            // GroupBoxResourcePermStats
            // 
            this.GroupBoxResourcePermStats.AccessibleDescription = null;
            this.GroupBoxResourcePermStats.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermStats, NativeLoader.ReadEncryptedString(6120));
            this.GroupBoxResourcePermStats.BackgroundImage = null;
            this.GroupBoxResourcePermStats.Controls.Add(this.ComboBoxResourcePermStats);
            this.GroupBoxResourcePermStats.Font = null;
            this.GroupBoxResourcePermStats.Name = NativeLoader.ReadEncryptedString(6142);
            this.GroupBoxResourcePermStats.TabStop = false;
            // 
            // ComboBoxResourcePermStats
            // 
            this.ComboBoxResourcePermStats.AccessibleDescription = null;
            this.ComboBoxResourcePermStats.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermStats, NativeLoader.ReadEncryptedString(6164));
            this.ComboBoxResourcePermStats.BackgroundImage = null;
            this.ComboBoxResourcePermStats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermStats.DropDownWidth = 350;
            this.ComboBoxResourcePermStats.Font = null;
            this.ComboBoxResourcePermStats.FormattingEnabled = true;
            this.ComboBoxResourcePermStats.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(6194)),
            resources.GetString(NativeLoader.ReadEncryptedString(6236))});
            this.ComboBoxResourcePermStats.Name = NativeLoader.ReadEncryptedString(6280);
            // 
            // GroupBoxResourcePermPlace
            // 
            this.GroupBoxResourcePermPlace.AccessibleDescription = null;
            this.GroupBoxResourcePermPlace.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxResourcePermPlace, NativeLoader.ReadEncryptedString(6310));
            this.GroupBoxResourcePermPlace.BackgroundImage = null;
            this.GroupBoxResourcePermPlace.Controls.Add(this.ComboBoxResourcePermPlace);
            this.GroupBoxResourcePermPlace.Font = null;
            this.GroupBoxResourcePermPlace.Name = NativeLoader.ReadEncryptedString(6332);
            this.GroupBoxResourcePermPlace.TabStop = false;
            // 
            // ComboBoxResourcePermPlace
            // 
            this.ComboBoxResourcePermPlace.AccessibleDescription = null;
            this.ComboBoxResourcePermPlace.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxResourcePermPlace, NativeLoader.ReadEncryptedString(6354));
            this.ComboBoxResourcePermPlace.BackgroundImage = null;
            this.ComboBoxResourcePermPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxResourcePermPlace.DropDownWidth = 350;
            this.ComboBoxResourcePermPlace.Font = null;
            this.ComboBoxResourcePermPlace.FormattingEnabled = true;
            this.ComboBoxResourcePermPlace.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(6376)),
            resources.GetString(NativeLoader.ReadEncryptedString(6410)),
            resources.GetString(NativeLoader.ReadEncryptedString(6446))});
            this.ComboBoxResourcePermPlace.Name = NativeLoader.ReadEncryptedString(6482);
            // 
            // GroupBoxPermissions
            // 
            this.GroupBoxPermissions.AccessibleDescription = null;
            this.GroupBoxPermissions.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxPermissions, NativeLoader.ReadEncryptedString(6504));
            this.GroupBoxPermissions.BackgroundImage = null;
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermReports);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermArchive);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermEvents);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermFeedback);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermApi);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermMailboxes);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermDatabase);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermLinks);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermServerSettings);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermUsers);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermProfile);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermSignatures);
            this.GroupBoxPermissions.Controls.Add(this.CheckBoxPermScreenshots);
            this.GroupBoxPermissions.Controls.Add(this.ComboBoxPermScreenshots);
            this.GroupBoxPermissions.Font = null;
            this.GroupBoxPermissions.Name = NativeLoader.ReadEncryptedString(6526);
            this.GroupBoxPermissions.TabStop = false;
            // 
            // CheckBoxPermReports
            // 
            this.CheckBoxPermReports.AccessibleDescription = null;
            this.CheckBoxPermReports.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermReports, NativeLoader.ReadEncryptedString(6548));
            this.CheckBoxPermReports.BackgroundImage = null;
            this.CheckBoxPermReports.Font = null;
            this.CheckBoxPermReports.Name = NativeLoader.ReadEncryptedString(6594);
            this.CheckBoxPermReports.UseCompatibleTextRendering = true;
            this.CheckBoxPermReports.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermArchive
            // 
            this.CheckBoxPermArchive.AccessibleDescription = null;
            this.CheckBoxPermArchive.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermArchive, NativeLoader.ReadEncryptedString(6640));
            this.CheckBoxPermArchive.BackgroundImage = null;
            this.CheckBoxPermArchive.Font = null;
            this.CheckBoxPermArchive.Name = NativeLoader.ReadEncryptedString(6678);
            this.CheckBoxPermArchive.UseCompatibleTextRendering = true;
            this.CheckBoxPermArchive.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermEvents
            // 
            this.CheckBoxPermEvents.AccessibleDescription = null;
            this.CheckBoxPermEvents.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermEvents, NativeLoader.ReadEncryptedString(6716));
            this.CheckBoxPermEvents.BackgroundImage = null;
            this.CheckBoxPermEvents.Font = null;
            this.CheckBoxPermEvents.Name = NativeLoader.ReadEncryptedString(6760);
            this.CheckBoxPermEvents.UseCompatibleTextRendering = true;
            this.CheckBoxPermEvents.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermFeedback
            // 
            this.CheckBoxPermFeedback.AccessibleDescription = null;
            this.CheckBoxPermFeedback.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermFeedback, NativeLoader.ReadEncryptedString(6804));
            this.CheckBoxPermFeedback.BackgroundImage = null;
            this.CheckBoxPermFeedback.Font = null;
            this.CheckBoxPermFeedback.Name = NativeLoader.ReadEncryptedString(6848);
            this.CheckBoxPermFeedback.UseCompatibleTextRendering = true;
            this.CheckBoxPermFeedback.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermApi
            // 
            this.CheckBoxPermApi.AccessibleDescription = null;
            this.CheckBoxPermApi.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermApi, NativeLoader.ReadEncryptedString(6892));
            this.CheckBoxPermApi.BackgroundImage = null;
            this.CheckBoxPermApi.Font = null;
            this.CheckBoxPermApi.Name = NativeLoader.ReadEncryptedString(6944);
            this.CheckBoxPermApi.UseCompatibleTextRendering = true;
            this.CheckBoxPermApi.UseVisualStyleBackColor = true;
            this.CheckBoxPermApi.CheckedChanged += new System.EventHandler(this.CheckBoxPermApiCheckedChanged);
            // 
            // CheckBoxPermMailboxes
            // 
            this.CheckBoxPermMailboxes.AccessibleDescription = null;
            this.CheckBoxPermMailboxes.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermMailboxes, NativeLoader.ReadEncryptedString(6996));
            this.CheckBoxPermMailboxes.BackgroundImage = null;
            this.CheckBoxPermMailboxes.Font = null;
            this.CheckBoxPermMailboxes.Name = NativeLoader.ReadEncryptedString(7040);
            this.CheckBoxPermMailboxes.UseCompatibleTextRendering = true;
            this.CheckBoxPermMailboxes.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermDatabase
            // 
            this.CheckBoxPermDatabase.AccessibleDescription = null;
            this.CheckBoxPermDatabase.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermDatabase, NativeLoader.ReadEncryptedString(7084));
            this.CheckBoxPermDatabase.BackgroundImage = null;
            this.CheckBoxPermDatabase.Font = null;
            this.CheckBoxPermDatabase.Name = NativeLoader.ReadEncryptedString(7136);
            this.CheckBoxPermDatabase.UseCompatibleTextRendering = true;
            this.CheckBoxPermDatabase.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermLinks
            // 
            this.CheckBoxPermLinks.AccessibleDescription = null;
            this.CheckBoxPermLinks.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermLinks, NativeLoader.ReadEncryptedString(7188));
            this.CheckBoxPermLinks.BackgroundImage = null;
            this.CheckBoxPermLinks.Font = null;
            this.CheckBoxPermLinks.Name = NativeLoader.ReadEncryptedString(7228);
            this.CheckBoxPermLinks.UseCompatibleTextRendering = true;
            this.CheckBoxPermLinks.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermServerSettings
            // 
            this.CheckBoxPermServerSettings.AccessibleDescription = null;
            this.CheckBoxPermServerSettings.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermServerSettings, NativeLoader.ReadEncryptedString(7268));
            this.CheckBoxPermServerSettings.BackgroundImage = null;
            this.CheckBoxPermServerSettings.Font = null;
            this.CheckBoxPermServerSettings.Name = NativeLoader.ReadEncryptedString(7314);
            this.CheckBoxPermServerSettings.UseCompatibleTextRendering = true;
            this.CheckBoxPermServerSettings.UseVisualStyleBackColor = true;
            this.CheckBoxPermServerSettings.CheckedChanged += new System.EventHandler(this.CheckBoxPermServerSettingsCheckedChanged);
            // 
            // CheckBoxPermUsers
            // 
            this.CheckBoxPermUsers.AccessibleDescription = null;
            this.CheckBoxPermUsers.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermUsers, NativeLoader.ReadEncryptedString(7360));
            this.CheckBoxPermUsers.BackgroundImage = null;
            this.CheckBoxPermUsers.Font = null;
            this.CheckBoxPermUsers.Name = NativeLoader.ReadEncryptedString(7404);
            this.CheckBoxPermUsers.UseCompatibleTextRendering = true;
            this.CheckBoxPermUsers.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermProfile
            // 
            this.CheckBoxPermProfile.AccessibleDescription = null;
            this.CheckBoxPermProfile.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermProfile, NativeLoader.ReadEncryptedString(7448));
            this.CheckBoxPermProfile.BackgroundImage = null;
            this.CheckBoxPermProfile.Checked = true;
            this.CheckBoxPermProfile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxPermProfile.Font = null;
            this.CheckBoxPermProfile.Name = NativeLoader.ReadEncryptedString(7500);
            this.CheckBoxPermProfile.UseCompatibleTextRendering = true;
            this.CheckBoxPermProfile.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermSignatures
            // 
            this.CheckBoxPermSignatures.AccessibleDescription = null;
            this.CheckBoxPermSignatures.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermSignatures, NativeLoader.ReadEncryptedString(7552));
            this.CheckBoxPermSignatures.BackgroundImage = null;
            this.CheckBoxPermSignatures.Checked = true;
            this.CheckBoxPermSignatures.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxPermSignatures.Font = null;
            this.CheckBoxPermSignatures.Name = NativeLoader.ReadEncryptedString(7600);
            this.CheckBoxPermSignatures.UseCompatibleTextRendering = true;
            this.CheckBoxPermSignatures.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPermScreenshots
            // 
            this.CheckBoxPermScreenshots.AccessibleDescription = null;
            this.CheckBoxPermScreenshots.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPermScreenshots, NativeLoader.ReadEncryptedString(7648));
            this.CheckBoxPermScreenshots.BackgroundImage = null;
            this.CheckBoxPermScreenshots.Font = null;
            this.CheckBoxPermScreenshots.Name = NativeLoader.ReadEncryptedString(7694);
            this.CheckBoxPermScreenshots.UseCompatibleTextRendering = true;
            this.CheckBoxPermScreenshots.UseVisualStyleBackColor = true;
            this.CheckBoxPermScreenshots.CheckedChanged += new System.EventHandler(this.CheckBoxPermScreenshotsCheckedChanged);
            // 
            // ComboBoxPermScreenshots
            // 
            this.ComboBoxPermScreenshots.AccessibleDescription = null;
            this.ComboBoxPermScreenshots.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxPermScreenshots, NativeLoader.ReadEncryptedString(7740));
            this.ComboBoxPermScreenshots.BackgroundImage = null;
            this.ComboBoxPermScreenshots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPermScreenshots.DropDownWidth = 500;
            this.ComboBoxPermScreenshots.Font = null;
            this.ComboBoxPermScreenshots.FormattingEnabled = true;
            this.ComboBoxPermScreenshots.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(7762)),
            resources.GetString(NativeLoader.ReadEncryptedString(7796)),
            resources.GetString(NativeLoader.ReadEncryptedString(7832))});
            this.ComboBoxPermScreenshots.Name = NativeLoader.ReadEncryptedString(7868);
            // 
            // TabPageFilePermissions
            // 
            this.TabPageFilePermissions.AccessibleDescription = null;
            this.TabPageFilePermissions.AccessibleName = null;
            resources.ApplyResources(this.TabPageFilePermissions, NativeLoader.ReadEncryptedString(7890));
            this.TabPageFilePermissions.BackgroundImage = null;
            this.TabPageFilePermissions.Controls.Add(this.GroupBoxFilePermissions);
            this.TabPageFilePermissions.Font = null;
            this.TabPageFilePermissions.Name = NativeLoader.ReadEncryptedString(7918);
            this.TabPageFilePermissions.UseVisualStyleBackColor = true;
            // 
            // GroupBoxFilePermissions
            // 
            this.GroupBoxFilePermissions.AccessibleDescription = null;
            this.GroupBoxFilePermissions.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxFilePermissions, NativeLoader.ReadEncryptedString(7946));
            this.GroupBoxFilePermissions.BackgroundImage = null;
            this.GroupBoxFilePermissions.Controls.Add(this.ButtonAddFilePerm);
            this.GroupBoxFilePermissions.Controls.Add(this.ListBoxFilterPath);
            this.GroupBoxFilePermissions.Controls.Add(this.CheckBoxFilePermCreateRecursive);
            this.GroupBoxFilePermissions.Controls.Add(this.CheckBoxFilePermCreateFolders);
            this.GroupBoxFilePermissions.Controls.Add(this.CheckBoxFilePermDelete);
            this.GroupBoxFilePermissions.Controls.Add(this.ButtonDeleteFilePerm);
            this.GroupBoxFilePermissions.Controls.Add(this.ButtonAddPickFilePerm);
            this.GroupBoxFilePermissions.Controls.Add(this.ButtonRenameFilePermDir);
            this.GroupBoxFilePermissions.Font = null;
            this.GroupBoxFilePermissions.Name = NativeLoader.ReadEncryptedString(7972);
            this.GroupBoxFilePermissions.TabStop = false;
            // 
            // ButtonAddFilePerm
            // 
            this.ButtonAddFilePerm.AccessibleDescription = null;
            this.ButtonAddFilePerm.AccessibleName = null;
            resources.ApplyResources(this.ButtonAddFilePerm, NativeLoader.ReadEncryptedString(7998));
            this.ButtonAddFilePerm.BackgroundImage = null;
            this.ButtonAddFilePerm.Font = null;
            this.ButtonAddFilePerm.Name = NativeLoader.ReadEncryptedString(8020);
            this.ButtonAddFilePerm.Click += new System.EventHandler(this.ButtonAddFilePermClick);
            // 
            // ListBoxFilterPath
            // 
            this.ListBoxFilterPath.AccessibleDescription = null;
            this.ListBoxFilterPath.AccessibleName = null;
            resources.ApplyResources(this.ListBoxFilterPath, NativeLoader.ReadEncryptedString(8042));
            this.ListBoxFilterPath.BackgroundImage = null;
            this.ListBoxFilterPath.Font = null;
            this.ListBoxFilterPath.Name = NativeLoader.ReadEncryptedString(8086);
            this.ListBoxFilterPath.DoubleClick += new System.EventHandler(this.ListBoxFilterPathDoubleClick);
            // 
            // CheckBoxFilePermCreateRecursive
            // 
            this.CheckBoxFilePermCreateRecursive.AccessibleDescription = null;
            this.CheckBoxFilePermCreateRecursive.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxFilePermCreateRecursive, NativeLoader.ReadEncryptedString(8130));
            this.CheckBoxFilePermCreateRecursive.BackgroundImage = null;
            this.CheckBoxFilePermCreateRecursive.Font = null;
            this.CheckBoxFilePermCreateRecursive.Name = NativeLoader.ReadEncryptedString(8168);
            this.CheckBoxFilePermCreateRecursive.CheckedChanged += new System.EventHandler(this.CheckBoxFilePermCreateRecursiveCheckedChanged);
            // 
            // CheckBoxFilePermCreateFolders
            // 
            this.CheckBoxFilePermCreateFolders.AccessibleDescription = null;
            this.CheckBoxFilePermCreateFolders.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxFilePermCreateFolders, NativeLoader.ReadEncryptedString(8206));
            this.CheckBoxFilePermCreateFolders.BackgroundImage = null;
            this.CheckBoxFilePermCreateFolders.Checked = true;
            this.CheckBoxFilePermCreateFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxFilePermCreateFolders.Font = null;
            this.CheckBoxFilePermCreateFolders.Name = NativeLoader.ReadEncryptedString(8244);
            this.CheckBoxFilePermCreateFolders.CheckedChanged += new System.EventHandler(this.CheckBoxFilePermCreateFoldersCheckedChanged);
            // 
            // CheckBoxFilePermDelete
            // 
            this.CheckBoxFilePermDelete.AccessibleDescription = null;
            this.CheckBoxFilePermDelete.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxFilePermDelete, NativeLoader.ReadEncryptedString(8282));
            this.CheckBoxFilePermDelete.BackgroundImage = null;
            this.CheckBoxFilePermDelete.Checked = true;
            this.CheckBoxFilePermDelete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxFilePermDelete.Font = null;
            this.CheckBoxFilePermDelete.Name = NativeLoader.ReadEncryptedString(8308);
            this.CheckBoxFilePermDelete.CheckedChanged += new System.EventHandler(this.CheckBoxFilePermDeleteCheckedChanged);
            // 
            // ButtonDeleteFilePerm
            // 
            this.ButtonDeleteFilePerm.AccessibleDescription = null;
            this.ButtonDeleteFilePerm.AccessibleName = null;
            resources.ApplyResources(this.ButtonDeleteFilePerm, NativeLoader.ReadEncryptedString(8334));
            this.ButtonDeleteFilePerm.BackgroundImage = null;
            this.ButtonDeleteFilePerm.Font = null;
            this.ButtonDeleteFilePerm.Name = NativeLoader.ReadEncryptedString(8356);
            this.ButtonDeleteFilePerm.Click += new System.EventHandler(this.ButtonDeleteFilePermClick);
            // 
            // ButtonAddPickFilePerm
            // 
            this.ButtonAddPickFilePerm.AccessibleDescription = null;
            this.ButtonAddPickFilePerm.AccessibleName = null;
            resources.ApplyResources(this.ButtonAddPickFilePerm, NativeLoader.ReadEncryptedString(8378));
            this.ButtonAddPickFilePerm.BackgroundImage = null;
            this.ButtonAddPickFilePerm.Font = null;
            this.ButtonAddPickFilePerm.Name = NativeLoader.ReadEncryptedString(8406);
            this.ButtonAddPickFilePerm.Click += new System.EventHandler(this.ButtonAddPickFilePermClick);
            // 
            // ButtonRenameFilePermDir
            // 
            this.ButtonRenameFilePermDir.AccessibleDescription = null;
            this.ButtonRenameFilePermDir.AccessibleName = null;
            resources.ApplyResources(this.ButtonRenameFilePermDir, NativeLoader.ReadEncryptedString(8434));
            this.ButtonRenameFilePermDir.BackgroundImage = null;
            this.ButtonRenameFilePermDir.Font = null;
            this.ButtonRenameFilePermDir.Name = NativeLoader.ReadEncryptedString(8458);
            this.ButtonRenameFilePermDir.Click += new System.EventHandler(this.ButtonRenameFilePermDirClick);
            // 
            // TabPageMaxFileDownloads
            // 
            this.TabPageMaxFileDownloads.AccessibleDescription = null;
            this.TabPageMaxFileDownloads.AccessibleName = null;
            resources.ApplyResources(this.TabPageMaxFileDownloads, NativeLoader.ReadEncryptedString(8482));
            this.TabPageMaxFileDownloads.BackgroundImage = null;
            this.TabPageMaxFileDownloads.Controls.Add(this.GroupBoxMaxFileDownloads);
            this.TabPageMaxFileDownloads.Font = null;
            this.TabPageMaxFileDownloads.Name = NativeLoader.ReadEncryptedString(8506);
            this.TabPageMaxFileDownloads.UseVisualStyleBackColor = true;
            // 
            // GroupBoxMaxFileDownloads
            // 
            this.GroupBoxMaxFileDownloads.AccessibleDescription = null;
            this.GroupBoxMaxFileDownloads.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxMaxFileDownloads, NativeLoader.ReadEncryptedString(8530));
            this.GroupBoxMaxFileDownloads.BackgroundImage = null;
            this.GroupBoxMaxFileDownloads.Controls.Add(this.LabelMaxFileDownloads);
            this.GroupBoxMaxFileDownloads.Controls.Add(this.LabelMaxFileDownloadsInfo);
            this.GroupBoxMaxFileDownloads.Controls.Add(this.LabelMaxFileDownloadsHint);
            this.GroupBoxMaxFileDownloads.Controls.Add(this.TextBoxMaxFileDownloads);
            this.GroupBoxMaxFileDownloads.Controls.Add(this.LabelMaxFileDownloadsUnit);
            this.GroupBoxMaxFileDownloads.Font = null;
            this.GroupBoxMaxFileDownloads.Name = NativeLoader.ReadEncryptedString(8566);
            this.GroupBoxMaxFileDownloads.TabStop = false;
            // 
            // LabelMaxFileDownloads
            // 
            this.LabelMaxFileDownloads.AccessibleDescription = null;
            this.LabelMaxFileDownloads.AccessibleName = null;
            resources.ApplyResources(this.LabelMaxFileDownloads, NativeLoader.ReadEncryptedString(8602));
            this.LabelMaxFileDownloads.Font = null;
            this.LabelMaxFileDownloads.Name = NativeLoader.ReadEncryptedString(8618);
            // 
            // LabelMaxFileDownloadsInfo
            // 
            this.LabelMaxFileDownloadsInfo.AccessibleDescription = null;
            this.LabelMaxFileDownloadsInfo.AccessibleName = null;
            resources.ApplyResources(this.LabelMaxFileDownloadsInfo, NativeLoader.ReadEncryptedString(8634));
            this.LabelMaxFileDownloadsInfo.Font = null;
            this.LabelMaxFileDownloadsInfo.Name = NativeLoader.ReadEncryptedString(8650);
            // 
            // LabelMaxFileDownloadsHint
            // 
            this.LabelMaxFileDownloadsHint.AccessibleDescription = null;
            this.LabelMaxFileDownloadsHint.AccessibleName = null;
            resources.ApplyResources(this.LabelMaxFileDownloadsHint, NativeLoader.ReadEncryptedString(8666));
            this.LabelMaxFileDownloadsHint.BackColor = System.Drawing.Color.Transparent;
            this.LabelMaxFileDownloadsHint.Font = null;
            this.LabelMaxFileDownloadsHint.ForeColor = System.Drawing.Color.Black;
            this.LabelMaxFileDownloadsHint.Name = NativeLoader.ReadEncryptedString(8698);
            // 
            // TextBoxMaxFileDownloads
            // 
            this.TextBoxMaxFileDownloads.AccessibleDescription = null;
            this.TextBoxMaxFileDownloads.AccessibleName = null;
            resources.ApplyResources(this.TextBoxMaxFileDownloads, NativeLoader.ReadEncryptedString(8730));
            this.TextBoxMaxFileDownloads.BackgroundImage = null;
            this.TextBoxMaxFileDownloads.Font = null;
            this.TextBoxMaxFileDownloads.Name = NativeLoader.ReadEncryptedString(8752);
            // 
            // LabelMaxFileDownloadsUnit
            // 
            this.LabelMaxFileDownloadsUnit.AccessibleDescription = null;
            this.LabelMaxFileDownloadsUnit.AccessibleName = null;
            resources.ApplyResources(this.LabelMaxFileDownloadsUnit, NativeLoader.ReadEncryptedString(8774));
            this.LabelMaxFileDownloadsUnit.BackColor = System.Drawing.Color.Transparent;
            this.LabelMaxFileDownloadsUnit.Font = null;
            this.LabelMaxFileDownloadsUnit.ForeColor = System.Drawing.Color.Black;
            this.LabelMaxFileDownloadsUnit.Name = NativeLoader.ReadEncryptedString(8804);
            // 
            // TabPageProfile
            // 
            this.TabPageProfile.AccessibleDescription = null;
            this.TabPageProfile.AccessibleName = null;
            resources.ApplyResources(this.TabPageProfile, NativeLoader.ReadEncryptedString(8834));
            this.TabPageProfile.BackgroundImage = null;
            this.TabPageProfile.Controls.Add(this.GroupBoxAvatar);
            this.TabPageProfile.Font = null;
            this.TabPageProfile.Name = NativeLoader.ReadEncryptedString(8856);
            this.TabPageProfile.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAvatar
            // 
            this.GroupBoxAvatar.AccessibleDescription = null;
            this.GroupBoxAvatar.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxAvatar, NativeLoader.ReadEncryptedString(8878));
            this.GroupBoxAvatar.BackgroundImage = null;
            this.GroupBoxAvatar.Controls.Add(this.CheckBoxUseAvatar);
            this.GroupBoxAvatar.Controls.Add(this.ButtonBrowseAvatar);
            this.GroupBoxAvatar.Controls.Add(this.ButtonRemoveAvatar);
            this.GroupBoxAvatar.Controls.Add(this.PictureBoxAvatar);
            this.GroupBoxAvatar.Controls.Add(this.TextBoxPicturePath);
            this.GroupBoxAvatar.Controls.Add(this.LabelAvatar);
            this.GroupBoxAvatar.Font = null;
            this.GroupBoxAvatar.Name = NativeLoader.ReadEncryptedString(8892);
            this.GroupBoxAvatar.TabStop = false;
            // 
            // CheckBoxUseAvatar
            // 
            this.CheckBoxUseAvatar.AccessibleDescription = null;
            this.CheckBoxUseAvatar.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxUseAvatar, NativeLoader.ReadEncryptedString(8906));
            this.CheckBoxUseAvatar.BackgroundImage = null;
            this.CheckBoxUseAvatar.Checked = true;
            this.CheckBoxUseAvatar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBoxUseAvatar.Font = null;
            this.CheckBoxUseAvatar.Name = NativeLoader.ReadEncryptedString(8950);
            this.CheckBoxUseAvatar.UseVisualStyleBackColor = true;
            // 
            // ButtonBrowseAvatar
            // 
            this.ButtonBrowseAvatar.AccessibleDescription = null;
            this.ButtonBrowseAvatar.AccessibleName = null;
            resources.ApplyResources(this.ButtonBrowseAvatar, NativeLoader.ReadEncryptedString(8994));
            this.ButtonBrowseAvatar.BackgroundImage = null;
            this.ButtonBrowseAvatar.Font = null;
            this.ButtonBrowseAvatar.Name = NativeLoader.ReadEncryptedString(9010);
            this.ButtonBrowseAvatar.Click += new System.EventHandler(this.ButtonBrowseAvatarClick);
            // 
            // ButtonRemoveAvatar
            // 
            this.ButtonRemoveAvatar.AccessibleDescription = null;
            this.ButtonRemoveAvatar.AccessibleName = null;
            resources.ApplyResources(this.ButtonRemoveAvatar, NativeLoader.ReadEncryptedString(9026));
            this.ButtonRemoveAvatar.BackgroundImage = null;
            this.ButtonRemoveAvatar.Font = null;
            this.ButtonRemoveAvatar.Name = NativeLoader.ReadEncryptedString(9054);
            this.ButtonRemoveAvatar.Click += new System.EventHandler(this.ButtonRemoveAvatarClick);
            // 
            // PictureBoxAvatar
            // 
            this.PictureBoxAvatar.AccessibleDescription = null;
            this.PictureBoxAvatar.AccessibleName = null;
            resources.ApplyResources(this.PictureBoxAvatar, NativeLoader.ReadEncryptedString(9082));
            this.PictureBoxAvatar.BackColor = System.Drawing.Color.White;
            this.PictureBoxAvatar.BackgroundImage = null;
            this.PictureBoxAvatar.Font = null;
            this.PictureBoxAvatar.ImageLocation = null;
            this.PictureBoxAvatar.Name = NativeLoader.ReadEncryptedString(9104);
            this.PictureBoxAvatar.TabStop = false;
            // 
            // TextBoxPicturePath
            // 
            this.TextBoxPicturePath.AccessibleDescription = null;
            this.TextBoxPicturePath.AccessibleName = null;
            resources.ApplyResources(this.TextBoxPicturePath, NativeLoader.ReadEncryptedString(9126));
            this.TextBoxPicturePath.BackColor = System.Drawing.Color.White;
            this.TextBoxPicturePath.BackgroundImage = null;
            this.TextBoxPicturePath.Font = null;
            this.TextBoxPicturePath.Name = NativeLoader.ReadEncryptedString(9152);
            this.TextBoxPicturePath.ReadOnly = true;
            // 
            // LabelAvatar
            // 
            this.LabelAvatar.AccessibleDescription = null;
            this.LabelAvatar.AccessibleName = null;
            resources.ApplyResources(this.LabelAvatar, NativeLoader.ReadEncryptedString(9178));
            this.LabelAvatar.Font = null;
            this.LabelAvatar.Name = NativeLoader.ReadEncryptedString(9206);
            // 
            // TabPageAccountStatus
            // 
            this.TabPageAccountStatus.AccessibleDescription = null;
            this.TabPageAccountStatus.AccessibleName = null;
            resources.ApplyResources(this.TabPageAccountStatus, NativeLoader.ReadEncryptedString(9234));
            this.TabPageAccountStatus.BackgroundImage = null;
            this.TabPageAccountStatus.Controls.Add(this.GroupBoxAccountStatus);
            this.TabPageAccountStatus.Font = null;
            this.TabPageAccountStatus.Name = NativeLoader.ReadEncryptedString(9270);
            this.TabPageAccountStatus.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAccountStatus
            // 
            this.GroupBoxAccountStatus.AccessibleDescription = null;
            this.GroupBoxAccountStatus.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxAccountStatus, NativeLoader.ReadEncryptedString(9306));
            this.GroupBoxAccountStatus.BackgroundImage = null;
            this.GroupBoxAccountStatus.Controls.Add(this.RadioButtonAccountActive);
            this.GroupBoxAccountStatus.Controls.Add(this.RadioButtonAccountInactive);
            this.GroupBoxAccountStatus.Controls.Add(this.GroupBoxAccountInactive);
            this.GroupBoxAccountStatus.Controls.Add(this.GroupBoxAccountActive);
            this.GroupBoxAccountStatus.Font = null;
            this.GroupBoxAccountStatus.Name = NativeLoader.ReadEncryptedString(9322);
            this.GroupBoxAccountStatus.TabStop = false;
            // 
            // RadioButtonAccountActive
            // 
            this.RadioButtonAccountActive.AccessibleDescription = null;
            this.RadioButtonAccountActive.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonAccountActive, NativeLoader.ReadEncryptedString(9338));
            this.RadioButtonAccountActive.BackgroundImage = null;
            this.RadioButtonAccountActive.Checked = true;
            this.RadioButtonAccountActive.Font = null;
            this.RadioButtonAccountActive.Name = NativeLoader.ReadEncryptedString(9368);
            this.RadioButtonAccountActive.TabStop = true;
            this.RadioButtonAccountActive.UseVisualStyleBackColor = true;
            this.RadioButtonAccountActive.CheckedChanged += new System.EventHandler(this.RadioButtonAccountActiveCheckedChanged);
            // 
            // RadioButtonAccountInactive
            // 
            this.RadioButtonAccountInactive.AccessibleDescription = null;
            this.RadioButtonAccountInactive.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonAccountInactive, NativeLoader.ReadEncryptedString(9398));
            this.RadioButtonAccountInactive.BackgroundImage = null;
            this.RadioButtonAccountInactive.Font = null;
            this.RadioButtonAccountInactive.Name = NativeLoader.ReadEncryptedString(9442);
            this.RadioButtonAccountInactive.UseVisualStyleBackColor = true;
            this.RadioButtonAccountInactive.CheckedChanged += new System.EventHandler(this.RadioButtonAccountInactiveCheckedChanged);
            // 
            // GroupBoxAccountInactive
            // 
            this.GroupBoxAccountInactive.AccessibleDescription = null;
            this.GroupBoxAccountInactive.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxAccountInactive, NativeLoader.ReadEncryptedString(9486));
            this.GroupBoxAccountInactive.BackgroundImage = null;
            this.GroupBoxAccountInactive.Controls.Add(this.LabelStatusChangesubtyp);
            this.GroupBoxAccountInactive.Controls.Add(this.ComboBoxStatusChange);
            this.GroupBoxAccountInactive.Controls.Add(this.LabelStatusChange);
            this.GroupBoxAccountInactive.Font = null;
            this.GroupBoxAccountInactive.Name = NativeLoader.ReadEncryptedString(9530);
            this.GroupBoxAccountInactive.TabStop = false;
            // 
            // LabelStatusChangesubtyp
            // 
            this.LabelStatusChangesubtyp.AccessibleDescription = null;
            this.LabelStatusChangesubtyp.AccessibleName = null;
            resources.ApplyResources(this.LabelStatusChangesubtyp, NativeLoader.ReadEncryptedString(9574));
            this.LabelStatusChangesubtyp.Font = null;
            this.LabelStatusChangesubtyp.Name = NativeLoader.ReadEncryptedString(9612);
            // 
            // ComboBoxStatusChange
            // 
            this.ComboBoxStatusChange.AccessibleDescription = null;
            this.ComboBoxStatusChange.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxStatusChange, NativeLoader.ReadEncryptedString(9650));
            this.ComboBoxStatusChange.BackgroundImage = null;
            this.ComboBoxStatusChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxStatusChange.Font = null;
            this.ComboBoxStatusChange.FormattingEnabled = true;
            this.ComboBoxStatusChange.Items.AddRange(new object[] {
            resources.GetString(NativeLoader.ReadEncryptedString(9696)),
            resources.GetString(NativeLoader.ReadEncryptedString(9754)),
            resources.GetString(NativeLoader.ReadEncryptedString(9814)),
            resources.GetString(NativeLoader.ReadEncryptedString(9874)),
            resources.GetString(NativeLoader.ReadEncryptedString(9934)),
            resources.GetString(NativeLoader.ReadEncryptedString(9994))});
            this.ComboBoxStatusChange.Name = NativeLoader.ReadEncryptedString(10054);
            // 
            // LabelStatusChange
            // 
            this.LabelStatusChange.AccessibleDescription = null;
            this.LabelStatusChange.AccessibleName = null;
            resources.ApplyResources(this.LabelStatusChange, NativeLoader.ReadEncryptedString(10100));
            this.LabelStatusChange.BackColor = System.Drawing.Color.Transparent;
            this.LabelStatusChange.Font = null;
            this.LabelStatusChange.ForeColor = System.Drawing.Color.Black;
            this.LabelStatusChange.Name = NativeLoader.ReadEncryptedString(10116);
            // 
            // GroupBoxAccountActive
            // 
            this.GroupBoxAccountActive.AccessibleDescription = null;
            this.GroupBoxAccountActive.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxAccountActive, NativeLoader.ReadEncryptedString(10132));
            this.GroupBoxAccountActive.BackgroundImage = null;
            this.GroupBoxAccountActive.Controls.Add(this.LabelAccountActive);
            this.GroupBoxAccountActive.Font = null;
            this.GroupBoxAccountActive.Name = NativeLoader.ReadEncryptedString(10162);
            this.GroupBoxAccountActive.TabStop = false;
            // 
            // LabelAccountActive
            // 
            this.LabelAccountActive.AccessibleDescription = null;
            this.LabelAccountActive.AccessibleName = null;
            resources.ApplyResources(this.LabelAccountActive, NativeLoader.ReadEncryptedString(10192));
            this.LabelAccountActive.BackColor = System.Drawing.Color.Transparent;
            this.LabelAccountActive.Font = null;
            this.LabelAccountActive.ForeColor = System.Drawing.Color.Black;
            this.LabelAccountActive.Name = NativeLoader.ReadEncryptedString(10222);
            // 
            // TabPageStatistic
            // 
            this.TabPageStatistic.AccessibleDescription = null;
            this.TabPageStatistic.AccessibleName = null;
            resources.ApplyResources(this.TabPageStatistic, NativeLoader.ReadEncryptedString(10252));
            this.TabPageStatistic.BackgroundImage = null;
            this.TabPageStatistic.Controls.Add(this.LabelHistory);
            this.TabPageStatistic.Font = null;
            this.TabPageStatistic.Name = NativeLoader.ReadEncryptedString(10276);
            this.TabPageStatistic.UseVisualStyleBackColor = true;
            // 
            // LabelHistory
            // 
            this.LabelHistory.AccessibleDescription = null;
            this.LabelHistory.AccessibleName = null;
            resources.ApplyResources(this.LabelHistory, NativeLoader.ReadEncryptedString(10300));
            this.LabelHistory.BackColor = System.Drawing.SystemColors.Info;
            this.LabelHistory.Font = null;
            this.LabelHistory.Name = NativeLoader.ReadEncryptedString(10316);
            // 
            // TabPageSignatures
            // 
            this.TabPageSignatures.AccessibleDescription = null;
            this.TabPageSignatures.AccessibleName = null;
            resources.ApplyResources(this.TabPageSignatures, NativeLoader.ReadEncryptedString(10332));
            this.TabPageSignatures.BackgroundImage = null;
            this.TabPageSignatures.Controls.Add(this.textBoxSignature);
            this.TabPageSignatures.Font = null;
            this.TabPageSignatures.Name = NativeLoader.ReadEncryptedString(10360);
            this.TabPageSignatures.UseVisualStyleBackColor = true;
            // 
            // textBoxSignature
            // 
            this.textBoxSignature.AccessibleDescription = null;
            this.textBoxSignature.AccessibleName = null;
            resources.ApplyResources(this.textBoxSignature, NativeLoader.ReadEncryptedString(10388));
            this.textBoxSignature.BackgroundImage = null;
            this.textBoxSignature.Font = null;
            this.textBoxSignature.Name = NativeLoader.ReadEncryptedString(10416);
            // 
            // ButtonOk
            // 
            this.ButtonOk.AccessibleDescription = null;
            this.ButtonOk.AccessibleName = null;
            resources.ApplyResources(this.ButtonOk, NativeLoader.ReadEncryptedString(10444));
            this.ButtonOk.BackgroundImage = null;
            this.ButtonOk.Font = null;
            this.ButtonOk.Name = NativeLoader.ReadEncryptedString(10460);
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOkClick);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, NativeLoader.ReadEncryptedString(10476));
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = NativeLoader.ReadEncryptedString(10496);
            // 
            // EditUser
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, NativeLoader.ReadEncryptedString(10516));
            this.BackgroundImage = null;
            this.Controls.Add(this.TabControlParent);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = NativeLoader.ReadEncryptedString(10530);
            this.Load += new System.EventHandler(this.EditUserLoad);
            this.TabControlParent.ResumeLayout(false);
            this.TabPageAccount.ResumeLayout(false);
            this.GroupBoxRights.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewRights)).EndInit();
            this.GroupBoxAuth.ResumeLayout(false);
            this.GroupBoxAuth.PerformLayout();
            this.GroupBoxDetails.ResumeLayout(false);
            this.GroupBoxDetails.PerformLayout();
            this.TabPageGroups.ResumeLayout(false);
            this.GroupBoxGroups.ResumeLayout(false);
            this.GroupBoxGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewGroups)).EndInit();
            this.GroupBoxGroupSettings.ResumeLayout(false);
            this.GroupBoxGroupSettings.PerformLayout();
            this.TabPagePermissions.ResumeLayout(false);
            this.GroupBoxResourcePermMonitoring.ResumeLayout(false);
            this.GroupBoxResourcePermTickets.ResumeLayout(false);
            this.GroupBoxResourcePermChatInvitationsGroups.ResumeLayout(false);
            this.GroupBoxDefaultScreenshotResolution.ResumeLayout(false);
            this.GroupBoxChatPermissions.ResumeLayout(false);
            this.GroupBoxChatPermissions.PerformLayout();
            this.GroupBoxResourcePermBlockedIPs.ResumeLayout(false);
            this.GroupBoxMaxChats.ResumeLayout(false);
            this.GroupBoxMaxChats.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMaxActiveChats)).EndInit();
            this.GroupBoxResourcePermKnowledgebaseEditor.ResumeLayout(false);
            this.GroupBoxResourcePermKnowledgebase.ResumeLayout(false);
            this.GroupBoxResourcePermStats.ResumeLayout(false);
            this.GroupBoxResourcePermPlace.ResumeLayout(false);
            this.GroupBoxPermissions.ResumeLayout(false);
            this.GroupBoxPermissions.PerformLayout();
            this.TabPageFilePermissions.ResumeLayout(false);
            this.GroupBoxFilePermissions.ResumeLayout(false);
            this.GroupBoxFilePermissions.PerformLayout();
            this.TabPageMaxFileDownloads.ResumeLayout(false);
            this.GroupBoxMaxFileDownloads.ResumeLayout(false);
            this.GroupBoxMaxFileDownloads.PerformLayout();
            this.TabPageProfile.ResumeLayout(false);
            this.GroupBoxAvatar.ResumeLayout(false);
            this.GroupBoxAvatar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAvatar)).EndInit();
            this.TabPageAccountStatus.ResumeLayout(false);
            this.GroupBoxAccountStatus.ResumeLayout(false);
            this.GroupBoxAccountStatus.PerformLayout();
            this.GroupBoxAccountInactive.ResumeLayout(false);
            this.GroupBoxAccountInactive.PerformLayout();
            this.GroupBoxAccountActive.ResumeLayout(false);
            this.TabPageStatistic.ResumeLayout(false);
            this.TabPageSignatures.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
