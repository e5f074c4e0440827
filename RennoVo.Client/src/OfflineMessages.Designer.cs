namespace RennoVo
{
    public partial class OfflineMessages : DatabaseControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineMessages));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmsMessages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiContextReply = new System.Windows.Forms.ToolStripMenuItem();
            this.tssReply = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInProgress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkAsClosed = new System.Windows.Forms.ToolStripMenuItem();
            this.tssMarkClosed = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiContextMarkRead = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContextMarkAllRead = new System.Windows.Forms.ToolStripMenuItem();
            this.tssMarkAllRead = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pTop = new System.Windows.Forms.Panel();
            this.hsMain = new RennoVo.HeaderStrip();
            this.tslInfo = new System.Windows.Forms.ToolStripLabel();
            this.tsbClearance = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.dgvMessages = new System.Windows.Forms.DataGridView();
            this.ColumnQualification = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnStatusIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatusText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnServerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustom10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_DateTable)).BeginInit();
            this.cmsMessages.SuspendLayout();
            this.pTop.SuspendLayout();
            this.hsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsMessages
            // 
            this.cmsMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContextReply,
            this.tssReply,
            this.tsmiInProgress,
            this.tsmiMarkAsClosed,
            this.tssMarkClosed,
            this.tsmiContextMarkRead,
            this.tsmiContextMarkAllRead,
            this.tssMarkAllRead,
            this.tsmiDelete});
            this.cmsMessages.Name = "cmsVisitors";
            this.cmsMessages.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.cmsMessages, "cmsMessages");
            // 
            // tsmiContextReply
            // 
            this.tsmiContextReply.Image = global::RennoVo.Properties.Resources._16PNG_024_EMAIL_COLOR;
            this.tsmiContextReply.Name = "tsmiContextReply";
            resources.ApplyResources(this.tsmiContextReply, "tsmiContextReply");
            this.tsmiContextReply.Click += new System.EventHandler(this.tsmiContextReply_Click);
            // 
            // tssReply
            // 
            this.tssReply.Name = "tssReply";
            resources.ApplyResources(this.tssReply, "tssReply");
            // 
            // tsmiInProgress
            // 
            resources.ApplyResources(this.tsmiInProgress, "tsmiInProgress");
            this.tsmiInProgress.Name = "tsmiInProgress";
            this.tsmiInProgress.Click += new System.EventHandler(this.tsmiInProgress_Click);
            // 
            // tsmiMarkAsClosed
            // 
            resources.ApplyResources(this.tsmiMarkAsClosed, "tsmiMarkAsClosed");
            this.tsmiMarkAsClosed.Name = "tsmiMarkAsClosed";
            this.tsmiMarkAsClosed.Click += new System.EventHandler(this.tsmiMarkAsClosed_Click);
            // 
            // tssMarkClosed
            // 
            this.tssMarkClosed.Name = "tssMarkClosed";
            resources.ApplyResources(this.tssMarkClosed, "tssMarkClosed");
            // 
            // tsmiContextMarkRead
            // 
            this.tsmiContextMarkRead.Name = "tsmiContextMarkRead";
            resources.ApplyResources(this.tsmiContextMarkRead, "tsmiContextMarkRead");
            this.tsmiContextMarkRead.Click += new System.EventHandler(this.tsmiContextMarkRead_Click);
            // 
            // tsmiContextMarkAllRead
            // 
            this.tsmiContextMarkAllRead.Name = "tsmiContextMarkAllRead";
            resources.ApplyResources(this.tsmiContextMarkAllRead, "tsmiContextMarkAllRead");
            this.tsmiContextMarkAllRead.Click += new System.EventHandler(this.tsmiContextMarkAllRead_Click);
            // 
            // tssMarkAllRead
            // 
            this.tssMarkAllRead.Name = "tssMarkAllRead";
            resources.ApplyResources(this.tssMarkAllRead, "tssMarkAllRead");
            // 
            // tsmiDelete
            // 
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            this.tsmiDelete.Image = global::RennoVo.Properties.Resources._16PNG_201_DELETE_COLOR;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.hsMain);
            resources.ApplyResources(this.pTop, "pTop");
            this.pTop.Name = "pTop";
            // 
            // hsMain
            // 
            resources.ApplyResources(this.hsMain, "hsMain");
            this.hsMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.hsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.hsMain.HeaderStyle = RennoVo.AreaHeaderStyle.Small;
            this.hsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslInfo,
            this.tsbClearance,
            this.tsbNext,
            this.tsbLast,
            this.tsbFirst,
            this.tsbPrevious});
            this.hsMain.Name = "hsMain";
            this.hsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tslInfo
            // 
            resources.ApplyResources(this.tslInfo, "tslInfo");
            this.tslInfo.Name = "tslInfo";
            // 
            // tsbClearance
            // 
            this.tsbClearance.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbClearance, "tsbClearance");
            this.tsbClearance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClearance.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbClearance.Name = "tsbClearance";
            this.tsbClearance.Click += new System.EventHandler(this.tsbClearance_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbNext, "tsbNext");
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbLast, "tsbLast");
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // tsbFirst
            // 
            this.tsbFirst.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbFirst, "tsbFirst");
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbPrevious, "tsbPrevious");
            this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevious.Name = "tsbPrevious";
            this.tsbPrevious.Click += new System.EventHandler(this.tsbPrevious_Click);
            // 
            // dgvMessages
            // 
            this.dgvMessages.AllowUserToAddRows = false;
            this.dgvMessages.AllowUserToDeleteRows = false;
            this.dgvMessages.AllowUserToOrderColumns = true;
            this.dgvMessages.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            this.dgvMessages.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMessages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvMessages.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvMessages, "dgvMessages");
            this.dgvMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnQualification,
            this.ColumnStatusIcon,
            this.ColumnCreated,
            this.ColumnStatusText,
            this.ColumnName,
            this.ColumnEmail,
            this.ColumnCompany,
            this.GroupName,
            this.ColumnServer,
            this.ColumnComment,
            this.ColumnServerId,
            this.ColumnIP,
            this.ColumnCustom1,
            this.ColumnCustom2,
            this.ColumnCustom3,
            this.ColumnCustom4,
            this.ColumnCustom5,
            this.ColumnCustom6,
            this.ColumnCustom7,
            this.ColumnCustom8,
            this.ColumnCustom9,
            this.ColumnCustom10});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessages.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvMessages.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMessages.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvMessages.Name = "dgvMessages";
            this.dgvMessages.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessages.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvMessages.RowHeadersVisible = false;
            this.dgvMessages.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvMessages.RowTemplate.Height = 19;
            this.dgvMessages.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMessages.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMessages_ColumnHeaderMouseClick);
            this.dgvMessages.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMessages_CellMouseDoubleClick);
            this.dgvMessages.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMessages_CellFormatting);
            this.dgvMessages.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvMessages_RowsAdded);
            this.dgvMessages.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvMessages_KeyUp);
            this.dgvMessages.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvMessages_ColumnWidthChanged);
            this.dgvMessages.SelectionChanged += new System.EventHandler(this.dgvMessages_SelectionChanged);
            // 
            // ColumnQualification
            // 
            this.ColumnQualification.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnQualification.DataPropertyName = "Image";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle3.NullValue")));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Window;
            this.ColumnQualification.DefaultCellStyle = dataGridViewCellStyle3;
            this.ColumnQualification.FillWeight = 22F;
            this.ColumnQualification.Frozen = true;
            resources.ApplyResources(this.ColumnQualification, "ColumnQualification");
            this.ColumnQualification.Name = "ColumnQualification";
            this.ColumnQualification.ReadOnly = true;
            this.ColumnQualification.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnStatusIcon
            // 
            this.ColumnStatusIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStatusIcon.DataPropertyName = "StatusImage";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle4.NullValue")));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.Window;
            this.ColumnStatusIcon.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnStatusIcon.FillWeight = 22F;
            this.ColumnStatusIcon.Frozen = true;
            resources.ApplyResources(this.ColumnStatusIcon, "ColumnStatusIcon");
            this.ColumnStatusIcon.Name = "ColumnStatusIcon";
            this.ColumnStatusIcon.ReadOnly = true;
            this.ColumnStatusIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnCreated
            // 
            this.ColumnCreated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCreated.DataPropertyName = "datex";
            this.ColumnCreated.FillWeight = 20F;
            resources.ApplyResources(this.ColumnCreated, "ColumnCreated");
            this.ColumnCreated.Name = "ColumnCreated";
            this.ColumnCreated.ReadOnly = true;
            this.ColumnCreated.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnStatusText
            // 
            this.ColumnStatusText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStatusText.DataPropertyName = "statusx";
            this.ColumnStatusText.FillWeight = 20F;
            resources.ApplyResources(this.ColumnStatusText, "ColumnStatusText");
            this.ColumnStatusText.Name = "ColumnStatusText";
            this.ColumnStatusText.ReadOnly = true;
            this.ColumnStatusText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnName.DataPropertyName = "fullname";
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnName.FillWeight = 20F;
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnEmail
            // 
            this.ColumnEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnEmail.DataPropertyName = "email";
            this.ColumnEmail.FillWeight = 20F;
            resources.ApplyResources(this.ColumnEmail, "ColumnEmail");
            this.ColumnEmail.Name = "ColumnEmail";
            this.ColumnEmail.ReadOnly = true;
            this.ColumnEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCompany
            // 
            this.ColumnCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCompany.DataPropertyName = "company";
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            this.ColumnCompany.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnCompany.FillWeight = 20F;
            resources.ApplyResources(this.ColumnCompany, "ColumnCompany");
            this.ColumnCompany.Name = "ColumnCompany";
            this.ColumnCompany.ReadOnly = true;
            this.ColumnCompany.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // GroupName
            // 
            this.GroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GroupName.DataPropertyName = "groupname";
            resources.ApplyResources(this.GroupName, "GroupName");
            this.GroupName.Name = "GroupName";
            this.GroupName.ReadOnly = true;
            this.GroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnServer
            // 
            this.ColumnServer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnServer.DataPropertyName = "servername";
            resources.ApplyResources(this.ColumnServer, "ColumnServer");
            this.ColumnServer.Name = "ColumnServer";
            this.ColumnServer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnComment
            // 
            this.ColumnComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnComment.DataPropertyName = "mailtext";
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            this.ColumnComment.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ColumnComment, "ColumnComment");
            this.ColumnComment.Name = "ColumnComment";
            this.ColumnComment.ReadOnly = true;
            this.ColumnComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnServerId
            // 
            this.ColumnServerId.DataPropertyName = "serverid";
            resources.ApplyResources(this.ColumnServerId, "ColumnServerId");
            this.ColumnServerId.Name = "ColumnServerId";
            this.ColumnServerId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnIP
            // 
            this.ColumnIP.DataPropertyName = "ip";
            resources.ApplyResources(this.ColumnIP, "ColumnIP");
            this.ColumnIP.Name = "ColumnIP";
            this.ColumnIP.ReadOnly = true;
            this.ColumnIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom1
            // 
            resources.ApplyResources(this.ColumnCustom1, "ColumnCustom1");
            this.ColumnCustom1.Name = "ColumnCustom1";
            this.ColumnCustom1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom2
            // 
            resources.ApplyResources(this.ColumnCustom2, "ColumnCustom2");
            this.ColumnCustom2.Name = "ColumnCustom2";
            this.ColumnCustom2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom3
            // 
            resources.ApplyResources(this.ColumnCustom3, "ColumnCustom3");
            this.ColumnCustom3.Name = "ColumnCustom3";
            this.ColumnCustom3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom4
            // 
            resources.ApplyResources(this.ColumnCustom4, "ColumnCustom4");
            this.ColumnCustom4.Name = "ColumnCustom4";
            this.ColumnCustom4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom5
            // 
            resources.ApplyResources(this.ColumnCustom5, "ColumnCustom5");
            this.ColumnCustom5.Name = "ColumnCustom5";
            this.ColumnCustom5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom6
            // 
            resources.ApplyResources(this.ColumnCustom6, "ColumnCustom6");
            this.ColumnCustom6.Name = "ColumnCustom6";
            this.ColumnCustom6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom7
            // 
            resources.ApplyResources(this.ColumnCustom7, "ColumnCustom7");
            this.ColumnCustom7.Name = "ColumnCustom7";
            this.ColumnCustom7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom8
            // 
            resources.ApplyResources(this.ColumnCustom8, "ColumnCustom8");
            this.ColumnCustom8.Name = "ColumnCustom8";
            this.ColumnCustom8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom9
            // 
            resources.ApplyResources(this.ColumnCustom9, "ColumnCustom9");
            this.ColumnCustom9.Name = "ColumnCustom9";
            this.ColumnCustom9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCustom10
            // 
            resources.ApplyResources(this.ColumnCustom10, "ColumnCustom10");
            this.ColumnCustom10.Name = "ColumnCustom10";
            this.ColumnCustom10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // OfflineMessages
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvMessages);
            this.Controls.Add(this.pTop);
            this.Name = "OfflineMessages";
            this.Load += new System.EventHandler(this.OfflineMessages_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_DateTable)).EndInit();
            this.cmsMessages.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.hsMain.ResumeLayout(false);
            this.hsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pTop;
        private HeaderStrip hsMain;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbClearance;
        private System.Windows.Forms.ToolStripLabel tslInfo;
        private System.Windows.Forms.ToolStripSeparator tssReply;
        private System.Windows.Forms.ToolStripSeparator tssMarkAllRead;
        private System.Windows.Forms.ToolStripSeparator tssMarkClosed;
        private System.Windows.Forms.ToolStripButton tsbFirst;
        private System.Windows.Forms.ToolStripButton tsbPrevious;
        private System.Windows.Forms.ContextMenuStrip cmsMessages;
        private System.Windows.Forms.DataGridView dgvMessages;
        private System.Windows.Forms.ToolStripButton tsbLast;
        private System.Windows.Forms.DataGridViewImageColumn ColumnQualification;
        private System.Windows.Forms.DataGridViewImageColumn ColumnStatusIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatusText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnServerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCustom10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupName;
        private System.Windows.Forms.ToolStripMenuItem tsmiContextReply;
        private System.Windows.Forms.ToolStripMenuItem tsmiContextMarkRead;
        private System.Windows.Forms.ToolStripMenuItem tsmiContextMarkAllRead;
        private System.Windows.Forms.ToolStripMenuItem tsmiMarkAsClosed;
        private System.Windows.Forms.ToolStripMenuItem tsmiInProgress;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
    }
}
