using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace RennoVo
{
    public partial class Tickets : DatabaseControl
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RennoVo.Tickets));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_SplitContainerContent = new System.Windows.Forms.SplitContainer();
            this.dgTable = new System.Windows.Forms.DataGridView();
            this.ProfilePicture = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColState = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColStates = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAttachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLanguage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLastUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRating = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReadState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEditor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAgentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGroupId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColClosedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColClosedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReEditor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReEditorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReEditTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEditTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRecipients = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HTMLDisplay = new System.Windows.Forms.TextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenInNewTab = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miConfigChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.miCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.miSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miSeparatorFlags = new System.Windows.Forms.ToolStripSeparator();
            this.miMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.miRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_HS = new RennoVo.HeaderStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.bNodeView = new System.Windows.Forms.ToolStripButton();
            this.bActions = new System.Windows.Forms.ToolStripButton();
            this.bAction1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.addGroupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bEdit = new System.Windows.Forms.ToolStripButton();
            this.m_TextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.bNewTab = new System.Windows.Forms.ToolStripButton();
            this.bNew = new System.Windows.Forms.ToolStripButton();
            this.bRefresh = new System.Windows.Forms.ToolStripButton();
            this.bAction2 = new System.Windows.Forms.ToolStripButton();
            this.bConfig = new System.Windows.Forms.ToolStripSplitButton();
            this.configureChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chANPOPUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chSOUNDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bFilterReceived = new System.Windows.Forms.ToolStripButton();
            this.bFilterSent = new System.Windows.Forms.ToolStripButton();
            this.m_RightClickMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDock = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ResponseTimer = new System.Windows.Forms.Timer(this.components);
            this.m_DelayTimer = new System.Windows.Forms.Timer(this.components);
            this.m_AutoRefreshTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_DateTable)).BeginInit();
            this.m_SplitContainerContent.Panel1.SuspendLayout();
            this.m_SplitContainerContent.Panel2.SuspendLayout();
            this.m_SplitContainerContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_HS.SuspendLayout();
            this.m_RightClickMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_SplitContainerContent
            // 
            this.m_SplitContainerContent.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_SplitContainerContent, "m_SplitContainerContent");
            this.m_SplitContainerContent.Name = "m_SplitContainerContent";
            // 
            // m_SplitContainerContent.Panel1
            // 
            this.m_SplitContainerContent.Panel1.Controls.Add(this.dgTable);
            // 
            // m_SplitContainerContent.Panel2
            // 
            this.m_SplitContainerContent.Panel2.BackColor = System.Drawing.Color.White;
            this.m_SplitContainerContent.Panel2.Controls.Add(this.HTMLDisplay);
            resources.ApplyResources(this.m_SplitContainerContent.Panel2, "m_SplitContainerContent.Panel2");
            this.m_SplitContainerContent.Panel2Collapsed = true;
            // 
            // dgTable
            // 
            this.dgTable.AllowUserToAddRows = false;
            this.dgTable.AllowUserToDeleteRows = false;
            this.dgTable.AllowUserToOrderColumns = true;
            this.dgTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgTable.BackgroundColor = System.Drawing.Color.White;
            this.dgTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgTable, "dgTable");
            this.dgTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProfilePicture,
            this.ColState,
            this.ColStates,
            this.ColSubject,
            this.ColName,
            this.ColEmail,
            this.ColDate,
            this.ColAttachment,
            this.ColUserId,
            this.ColLanguage,
            this.ColLastUpdate,
            this.ColChannel,
            this.ColIp,
            this.ColRating,
            this.ColGroup,
            this.ColReadState,
            this.ColId,
            this.ColEditor,
            this.ColAgentName,
            this.ColGroupId,
            this.ColClosedBy,
            this.ColClosedTime,
            this.ColReEditor,
            this.ColReEditorId,
            this.ColReEditTime,
            this.ColEditTime,
            this.ColRecipients,
            this.ColTo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgTable.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgTable.Name = "dgTable";
            this.dgTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgTable.RowHeadersVisible = false;
            this.dgTable.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgTable.RowTemplate.Height = 19;
            this.dgTable.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTable.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTable_CellMouseUp);
            this.dgTable.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTable_CellMouseDown);
            this.dgTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgTable_CellFormatting);
            this.dgTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgTable_RowsAdded);
            this.dgTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgTable_DataError);
            this.dgTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTable_KeyDown);
            this.dgTable.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgTable_ColumnWidthChanged);
            this.dgTable.SelectionChanged += new System.EventHandler(this.dgTable_SelectionChanged);
            // 
            // ProfilePicture
            // 
            this.ProfilePicture.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ProfilePicture.DataPropertyName = "ProfilePicture";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.ProfilePicture.DefaultCellStyle = dataGridViewCellStyle5;
            this.ProfilePicture.FillWeight = 22F;
            this.ProfilePicture.Frozen = true;
            resources.ApplyResources(this.ProfilePicture, "ProfilePicture");
            this.ProfilePicture.Name = "ProfilePicture";
            this.ProfilePicture.ReadOnly = true;
            this.ProfilePicture.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColState
            // 
            this.ColState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColState.DataPropertyName = "Image";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.ColState.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColState.FillWeight = 22F;
            this.ColState.Frozen = true;
            resources.ApplyResources(this.ColState, "ColState");
            this.ColState.Name = "ColState";
            this.ColState.ReadOnly = true;
            this.ColState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColStates
            // 
            this.ColStates.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColStates.FillWeight = 22F;
            this.ColStates.Frozen = true;
            resources.ApplyResources(this.ColStates, "ColStates");
            this.ColStates.Name = "ColStates";
            this.ColStates.ReadOnly = true;
            this.ColStates.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColSubject
            // 
            this.ColSubject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColSubject.DataPropertyName = "Subject";
            this.ColSubject.FillWeight = 20F;
            resources.ApplyResources(this.ColSubject, "ColSubject");
            this.ColSubject.Name = "ColSubject";
            this.ColSubject.ReadOnly = true;
            this.ColSubject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColName.DataPropertyName = "ColName";
            resources.ApplyResources(this.ColName, "ColName");
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColEmail
            // 
            this.ColEmail.DataPropertyName = "Email";
            resources.ApplyResources(this.ColEmail, "ColEmail");
            this.ColEmail.Name = "ColEmail";
            this.ColEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColDate
            // 
            this.ColDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColDate.DataPropertyName = "ColDate";
            resources.ApplyResources(this.ColDate, "ColDate");
            this.ColDate.Name = "ColDate";
            this.ColDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColAttachment
            // 
            this.ColAttachment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColAttachment, "ColAttachment");
            this.ColAttachment.Name = "ColAttachment";
            this.ColAttachment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColUserId
            // 
            this.ColUserId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColUserId.FillWeight = 20F;
            resources.ApplyResources(this.ColUserId, "ColUserId");
            this.ColUserId.Name = "ColUserId";
            this.ColUserId.ReadOnly = true;
            this.ColUserId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColLanguage
            // 
            this.ColLanguage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColLanguage.FillWeight = 20F;
            resources.ApplyResources(this.ColLanguage, "ColLanguage");
            this.ColLanguage.Name = "ColLanguage";
            this.ColLanguage.ReadOnly = true;
            this.ColLanguage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColLastUpdate
            // 
            this.ColLastUpdate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColLastUpdate.FillWeight = 20F;
            resources.ApplyResources(this.ColLastUpdate, "ColLastUpdate");
            this.ColLastUpdate.Name = "ColLastUpdate";
            this.ColLastUpdate.ReadOnly = true;
            this.ColLastUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColChannel
            // 
            this.ColChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColChannel.DataPropertyName = "ChannelString";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            this.ColChannel.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColChannel.FillWeight = 20F;
            resources.ApplyResources(this.ColChannel, "ColChannel");
            this.ColChannel.Name = "ColChannel";
            this.ColChannel.ReadOnly = true;
            this.ColChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColIp
            // 
            this.ColIp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColIp.DataPropertyName = "PhoneNumber";
            this.ColIp.FillWeight = 20F;
            resources.ApplyResources(this.ColIp, "ColIp");
            this.ColIp.Name = "ColIp";
            this.ColIp.ReadOnly = true;
            this.ColIp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColRating
            // 
            this.ColRating.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColRating.DataPropertyName = "Rating";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.ColRating.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColRating.FillWeight = 20F;
            resources.ApplyResources(this.ColRating, "ColRating");
            this.ColRating.Name = "ColRating";
            this.ColRating.ReadOnly = true;
            this.ColRating.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColGroup
            // 
            this.ColGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColGroup.DataPropertyName = "Group";
            resources.ApplyResources(this.ColGroup, "ColGroup");
            this.ColGroup.Name = "ColGroup";
            this.ColGroup.ReadOnly = true;
            this.ColGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColReadState
            // 
            this.ColReadState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColReadState.DataPropertyName = "LastChangedString";
            resources.ApplyResources(this.ColReadState, "ColReadState");
            this.ColReadState.Name = "ColReadState";
            this.ColReadState.ReadOnly = true;
            this.ColReadState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColId
            // 
            this.ColId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColId.DataPropertyName = "Id";
            resources.ApplyResources(this.ColId, "ColId");
            this.ColId.Name = "ColId";
            this.ColId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColEditor
            // 
            this.ColEditor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColEditor, "ColEditor");
            this.ColEditor.Name = "ColEditor";
            this.ColEditor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColAgentName
            // 
            this.ColAgentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColAgentName, "ColAgentName");
            this.ColAgentName.Name = "ColAgentName";
            this.ColAgentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColGroupId
            // 
            this.ColGroupId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColGroupId, "ColGroupId");
            this.ColGroupId.Name = "ColGroupId";
            this.ColGroupId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColClosedBy
            // 
            this.ColClosedBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColClosedBy, "ColClosedBy");
            this.ColClosedBy.Name = "ColClosedBy";
            this.ColClosedBy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColClosedTime
            // 
            this.ColClosedTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColClosedTime, "ColClosedTime");
            this.ColClosedTime.Name = "ColClosedTime";
            this.ColClosedTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColReEditor
            // 
            this.ColReEditor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColReEditor, "ColReEditor");
            this.ColReEditor.Name = "ColReEditor";
            this.ColReEditor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColReEditorId
            // 
            this.ColReEditorId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColReEditorId, "ColReEditorId");
            this.ColReEditorId.Name = "ColReEditorId";
            this.ColReEditorId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColReEditTime
            // 
            this.ColReEditTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColReEditTime, "ColReEditTime");
            this.ColReEditTime.Name = "ColReEditTime";
            this.ColReEditTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColEditTime
            // 
            this.ColEditTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColEditTime, "ColEditTime");
            this.ColEditTime.Name = "ColEditTime";
            this.ColEditTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColRecipients
            // 
            this.ColRecipients.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColRecipients, "ColRecipients");
            this.ColRecipients.Name = "ColRecipients";
            this.ColRecipients.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColTo
            // 
            this.ColTo.DataPropertyName = "To";
            resources.ApplyResources(this.ColTo, "ColTo");
            this.ColTo.Name = "ColTo";
            // 
            // HTMLDisplay
            // 
            this.HTMLDisplay.BackColor = System.Drawing.Color.White;
            this.HTMLDisplay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.HTMLDisplay, "HTMLDisplay");
            this.HTMLDisplay.Name = "HTMLDisplay";
            this.HTMLDisplay.ReadOnly = true;
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStatus,
            this.toolStripMenuItem5,
            this.miOpen,
            this.miOpenInNewTab,
            this.toolStripSeparator3,
            this.miConfigChannels,
            this.toolStripSeparator1,
            this.miEdit,
            this.miSeparatorFlags,
            this.miMarker,
            this.toolStripMenuItem3,
            this.miRemove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // miStatus
            // 
            resources.ApplyResources(this.miStatus, "miStatus");
            this.miStatus.Name = "miStatus";
            this.miStatus.Click += new System.EventHandler(this.miStatus_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // miOpen
            // 
            resources.ApplyResources(this.miOpen, "miOpen");
            this.miOpen.Name = "miOpen";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miOpenInNewTab
            // 
            resources.ApplyResources(this.miOpenInNewTab, "miOpenInNewTab");
            this.miOpenInNewTab.Name = "miOpenInNewTab";
            this.miOpenInNewTab.Click += new System.EventHandler(this.miOpenInNewTab_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // miConfigChannels
            // 
            resources.ApplyResources(this.miConfigChannels, "miConfigChannels");
            this.miConfigChannels.Name = "miConfigChannels";
            this.miConfigChannels.Click += new System.EventHandler(this.miConfigChannels_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // miEdit
            // 
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDelete,
            this.miCopy,
            this.miSelectAll});
            resources.ApplyResources(this.miEdit, "miEdit");
            this.miEdit.Name = "miEdit";
            // 
            // miDelete
            // 
            resources.ApplyResources(this.miDelete, "miDelete");
            this.miDelete.Name = "miDelete";
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // miCopy
            // 
            resources.ApplyResources(this.miCopy, "miCopy");
            this.miCopy.Name = "miCopy";
            this.miCopy.Click += new System.EventHandler(this.miCopy_Click);
            // 
            // miSelectAll
            // 
            resources.ApplyResources(this.miSelectAll, "miSelectAll");
            this.miSelectAll.Name = "miSelectAll";
            this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
            // 
            // miSeparatorFlags
            // 
            this.miSeparatorFlags.Name = "miSeparatorFlags";
            resources.ApplyResources(this.miSeparatorFlags, "miSeparatorFlags");
            // 
            // miMarker
            // 
            resources.ApplyResources(this.miMarker, "miMarker");
            this.miMarker.Name = "miMarker";
            this.miMarker.Click += new System.EventHandler(this.OnCreateFilterClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // miRemove
            // 
            resources.ApplyResources(this.miRemove, "miRemove");
            this.miRemove.Name = "miRemove";
            this.miRemove.Click += new System.EventHandler(this.miRemove_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_HS);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // m_HS
            // 
            this.m_HS.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_HS, "m_HS");
            this.m_HS.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_HS.HeaderStyle = RennoVo.AreaHeaderStyle.Small;
            this.m_HS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.bNodeView,
            this.bActions,
            this.bAction1,
            this.bEdit,
            this.m_TextBoxSearch,
            this.toolStripLabel3,
            this.bNewTab,
            this.bNew,
            this.bRefresh,
            this.bAction2,
            this.bConfig,
            this.bFilterReceived,
            this.bFilterSent});
            this.m_HS.Name = "m_HS";
            this.m_HS.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // bNodeView
            // 
            this.bNodeView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bNodeView, "bNodeView");
            this.bNodeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bNodeView.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.bNodeView.Name = "bNodeView";
            this.bNodeView.Click += new System.EventHandler(this.bNodeView_Click);
            // 
            // bActions
            // 
            this.bActions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bActions, "bActions");
            this.bActions.CheckOnClick = true;
            this.bActions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bActions.Image = global::RennoVo.Properties.Resources._16PNG_058_DOC_NEW_COLOR;
            this.bActions.Name = "bActions";
            this.bActions.CheckStateChanged += new System.EventHandler(this.bActions_CheckStateChanged);
            this.bActions.Click += new System.EventHandler(this.bActions_Click);
            // 
            // bAction1
            // 
            this.bAction1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bAction1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bAction1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupToolStripMenuItem1});
            resources.ApplyResources(this.bAction1, "bAction1");
            this.bAction1.Name = "bAction1";
            // 
            // addGroupToolStripMenuItem1
            // 
            this.addGroupToolStripMenuItem1.CheckOnClick = true;
            resources.ApplyResources(this.addGroupToolStripMenuItem1, "addGroupToolStripMenuItem1");
            this.addGroupToolStripMenuItem1.Name = "addGroupToolStripMenuItem1";
            this.addGroupToolStripMenuItem1.Click += new System.EventHandler(this.miAddGroup_Click);
            // 
            // bEdit
            // 
            this.bEdit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bEdit, "bEdit");
            this.bEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bEdit.Image = global::RennoVo.Properties.Resources._16PNG_205_close_g;
            this.bEdit.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.bEdit.Name = "bEdit";
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            // 
            // m_TextBoxSearch
            // 
            this.m_TextBoxSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.m_TextBoxSearch, "m_TextBoxSearch");
            this.m_TextBoxSearch.Name = "m_TextBoxSearch";
            this.m_TextBoxSearch.Leave += new System.EventHandler(this.m_TextBoxSearch_Leave);
            this.m_TextBoxSearch.Enter += new System.EventHandler(this.m_TextBoxSearch_Enter);
            this.m_TextBoxSearch.TextChanged += new System.EventHandler(this.m_TextBoxSearch_TextChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // bNewTab
            // 
            this.bNewTab.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bNewTab, "bNewTab");
            this.bNewTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bNewTab.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.bNewTab.Name = "bNewTab";
            this.bNewTab.Click += new System.EventHandler(this.bNewTab_Click);
            // 
            // bNew
            // 
            this.bNew.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bNew, "bNew");
            this.bNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bNew.Name = "bNew";
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bRefresh, "bRefresh");
            this.bRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // bAction2
            // 
            this.bAction2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.bAction2, "bAction2");
            this.bAction2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bAction2.Name = "bAction2";
            this.bAction2.Click += new System.EventHandler(this.bAction2_Click);
            // 
            // bConfig
            // 
            this.bConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureChannelsToolStripMenuItem,
            this.chANPOPUPToolStripMenuItem,
            this.chSOUNDToolStripMenuItem});
            resources.ApplyResources(this.bConfig, "bConfig");
            this.bConfig.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.bConfig.Name = "bConfig";
            this.bConfig.Click += new System.EventHandler(this.bConfig_Click);
            // 
            // configureChannelsToolStripMenuItem
            // 
            this.configureChannelsToolStripMenuItem.CheckOnClick = true;
            this.configureChannelsToolStripMenuItem.Name = "configureChannelsToolStripMenuItem";
            resources.ApplyResources(this.configureChannelsToolStripMenuItem, "configureChannelsToolStripMenuItem");
            this.configureChannelsToolStripMenuItem.Click += new System.EventHandler(this.chConfigItem_Click);
            // 
            // chANPOPUPToolStripMenuItem
            // 
            this.chANPOPUPToolStripMenuItem.CheckOnClick = true;
            this.chANPOPUPToolStripMenuItem.Name = "chANPOPUPToolStripMenuItem";
            resources.ApplyResources(this.chANPOPUPToolStripMenuItem, "chANPOPUPToolStripMenuItem");
            this.chANPOPUPToolStripMenuItem.Click += new System.EventHandler(this.chPopup_Click);
            // 
            // chSOUNDToolStripMenuItem
            // 
            this.chSOUNDToolStripMenuItem.CheckOnClick = true;
            this.chSOUNDToolStripMenuItem.Name = "chSOUNDToolStripMenuItem";
            resources.ApplyResources(this.chSOUNDToolStripMenuItem, "chSOUNDToolStripMenuItem");
            this.chSOUNDToolStripMenuItem.Click += new System.EventHandler(this.chSound_Click);
            // 
            // bFilterReceived
            // 
            this.bFilterReceived.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bFilterReceived.Image = global::RennoVo.Properties.Resources._023_email6;
            resources.ApplyResources(this.bFilterReceived, "bFilterReceived");
            this.bFilterReceived.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.bFilterReceived.Name = "bFilterReceived";
            this.bFilterReceived.Click += new System.EventHandler(this.bFilterReceived_Click);
            // 
            // bFilterSent
            // 
            this.bFilterSent.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bFilterSent.Image = global::RennoVo.Properties.Resources._023_email4;
            resources.ApplyResources(this.bFilterSent, "bFilterSent");
            this.bFilterSent.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.bFilterSent.Name = "bFilterSent";
            this.bFilterSent.Click += new System.EventHandler(this.bFilterSent_Click);
            // 
            // m_RightClickMenuStrip
            // 
            resources.ApplyResources(this.m_RightClickMenuStrip, "m_RightClickMenuStrip");
            this.m_RightClickMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDock});
            this.m_RightClickMenuStrip.Name = "m_RightClickMenuStrip";
            this.m_RightClickMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // miDock
            // 
            resources.ApplyResources(this.miDock, "miDock");
            this.miDock.Name = "miDock";
            this.miDock.Click += new System.EventHandler(this.miDock_Click);
            // 
            // m_ResponseTimer
            // 
            this.m_ResponseTimer.Interval = 1500;
            this.m_ResponseTimer.Tick += new System.EventHandler(this.UnlockTimerTick);
            // 
            // m_DelayTimer
            // 
            this.m_DelayTimer.Tick += new System.EventHandler(this.FilterAll);
            // 
            // m_AutoRefreshTimer
            // 
            this.m_AutoRefreshTimer.Enabled = true;
            this.m_AutoRefreshTimer.Interval = 100000;
            this.m_AutoRefreshTimer.Tick += new System.EventHandler(this.m_AutoRefreshTimer_Tick);
            // 
            // Tickets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_SplitContainerContent);
            this.Controls.Add(this.panel2);
            this.Name = "Tickets";
            this.Load += new System.EventHandler(this.Tickets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_DateTable)).EndInit();
            this.m_SplitContainerContent.Panel1.ResumeLayout(false);
            this.m_SplitContainerContent.Panel2.ResumeLayout(false);
            this.m_SplitContainerContent.Panel2.PerformLayout();
            this.m_SplitContainerContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.m_HS.ResumeLayout(false);
            this.m_HS.PerformLayout();
            this.m_RightClickMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private SplitContainer m_SplitContainerContent;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miOpenInNewTab;
        private System.Windows.Forms.ToolStripMenuItem miRemove;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miDelete;
        private System.Windows.Forms.ToolStripMenuItem miCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private HeaderStrip m_HS;
        private System.Windows.Forms.ToolStripTextBox m_TextBoxSearch;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton bFilterSent;
        private System.Windows.Forms.ToolStripButton bFilterReceived;
        private System.Windows.Forms.ToolStripButton bNew;
        private System.Windows.Forms.ToolStripSplitButton bConfig;
        private System.Windows.Forms.ToolStripMenuItem configureChannelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chANPOPUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chSOUNDToolStripMenuItem;
        private DataGridView dgTable;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripButton bRefresh;
        private System.Windows.Forms.ToolStripButton bAction2;
        private System.Windows.Forms.ToolStripMenuItem miStatus;
        private System.Windows.Forms.ContextMenuStrip m_RightClickMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem miDock;
        private System.Windows.Forms.TextBox HTMLDisplay;
        private System.Windows.Forms.ToolStripButton bActions;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton bNewTab;
        private System.Windows.Forms.ToolStripMenuItem miSelectAll;
        private System.Windows.Forms.ToolStripSeparator miSeparatorFlags;
        private System.Windows.Forms.ToolStripMenuItem miMarker;
        private System.Windows.Forms.ToolStripDropDownButton bAction1;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem1;
        private System.Windows.Forms.DataGridViewImageColumn ProfilePicture;
        private System.Windows.Forms.DataGridViewImageColumn ColState;
        private System.Windows.Forms.DataGridViewImageColumn ColStates;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAttachment;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLanguage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLastUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRating;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReadState;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEditor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAgentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroupId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClosedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClosedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReEditor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReEditorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReEditTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEditTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRecipients;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTo;
        private System.Windows.Forms.Timer m_ResponseTimer;
        private System.Windows.Forms.Timer m_DelayTimer;
        private System.Windows.Forms.Timer m_AutoRefreshTimer;
    }
}
