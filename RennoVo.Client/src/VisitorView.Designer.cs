using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    public partial class VisitorView : UserControl
    {
        void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitorView));
        System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle pageImageCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle messageIconCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle stateImageCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        this.visitorContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this._mergeVisitorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.cancelInvitationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.startChatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sendMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.overlayChatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.declineChatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.copyDetailsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this._copyIPPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this._runJavaScriptCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.archivedChatsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.openReferrerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copyReferrerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortDelayTimer = new System.Windows.Forms.Timer(this.components);
        this.hoverTimer = new System.Windows.Forms.Timer(this.components);
        this.mainPanel = new System.Windows.Forms.Panel();
        this.headerStripVisitors = new RennoVo.HeaderStrip();
        this.toolStripLabelVisitors = new System.Windows.Forms.ToolStripLabel();
        this.visitorGrid = new System.Windows.Forms.DataGridView();
        this.monitoringPageName = new System.Windows.Forms.DataGridViewImageColumn();
        this.visitorStateImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
        this.MonitoringMessageIcon = new System.Windows.Forms.DataGridViewImageColumn();
        this.MonitoringCountryCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringConnectionStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringHostName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringPageTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringPageUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringPageViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringFirstActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringLastActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringInvitationCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringInviatationImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringLastPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.monitoringReferrerImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringReferrerTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringReferrerUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringOperatingSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringBrowserImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringBrowser = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringResolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringLanguage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringVisitorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringOperatorImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringVisitorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.MonitoringExtraColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.headerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.editColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.autoSizeColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.visitorContextMenu.SuspendLayout();
        this.mainPanel.SuspendLayout();
        this.headerStripVisitors.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.visitorGrid)).BeginInit();
        this.headerContextMenu.SuspendLayout();
        this.SuspendLayout();
        // contextMenuStripVisitors
        this.visitorContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._mergeVisitorsToolStripMenuItem,
        this.toolStripSeparator2,
        this.cancelInvitationMenuItem,
        this.startChatMenuItem,
        this.sendMessageToolStripMenuItem,
        this.overlayChatMenuItem,
        this.declineChatToolStripMenuItem,
        this.toolStripSeparator4,
        this.copyDetailsMenuItem,
        this._copyIPPToolStripMenuItem,
        this.toolStripSeparator3,
        this._runJavaScriptCodeToolStripMenuItem,
        this.toolStripSeparator1,
        this.archivedChatsMenuItem,
        this.toolStripSeparator5,
        this.openReferrerMenuItem,
        this.copyReferrerMenuItem});
        this.visitorContextMenu.Name = "contextMenuStripVisitors";
        this.visitorContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        resources.ApplyResources(this.visitorContextMenu, "contextMenuStripVisitors");
        this.visitorContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnRowMenuOpening);
        // _mergeVisitorsToolStripMenuItem
        resources.ApplyResources(this._mergeVisitorsToolStripMenuItem, "_mergeVisitorsToolStripMenuItem");
        this._mergeVisitorsToolStripMenuItem.Name = "_mergeVisitorsToolStripMenuItem";
        this._mergeVisitorsToolStripMenuItem.Click += new System.EventHandler(this.MergeVisitorsToolStripMenuItemClick);
        // toolStripSeparator2
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
        // cancelInvitationToolStripMenuItem
        resources.ApplyResources(this.cancelInvitationMenuItem, "cancelInvitationToolStripMenuItem");
        this.cancelInvitationMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_cancel_invite;
        this.cancelInvitationMenuItem.Name = "cancelInvitationToolStripMenuItem";
        this.cancelInvitationMenuItem.Click += new System.EventHandler(this.CancelInvitationsClick);
        // inviteToolStripMenuItem
        resources.ApplyResources(this.startChatMenuItem, "inviteToolStripMenuItem");
        this.startChatMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_invite;
        this.startChatMenuItem.Name = "inviteToolStripMenuItem";
        this.startChatMenuItem.Click += new System.EventHandler(this.InviteToolStripMenuItemClick);
        // sendMessageToolStripMenuItem
        resources.ApplyResources(this.sendMessageToolStripMenuItem, "sendMessageToolStripMenuItem");
        this.sendMessageToolStripMenuItem.Name = "sendMessageToolStripMenuItem";
        this.sendMessageToolStripMenuItem.Click += new System.EventHandler(this.SendMessageToolStripMenuItemClick);
        // bannToolStripMenuItem
        resources.ApplyResources(this.overlayChatMenuItem, "overlayChatMenuItem");
        this.overlayChatMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_MESSAGE;
        this.overlayChatMenuItem.Name = "overlayChatMenuItem";
        this.overlayChatMenuItem.Click += new System.EventHandler(this.OverlayChatClick);
        // declineChatToolStripMenuItem
        resources.ApplyResources(this.declineChatToolStripMenuItem, "declineChatToolStripMenuItem");
        this.declineChatToolStripMenuItem.Name = "declineChatToolStripMenuItem";
        this.declineChatToolStripMenuItem.Click += new System.EventHandler(this.DeclineChatToolStripMenuItemClick);
        // toolStripSeparator4
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
        // copyDetailsMenuItem
        resources.ApplyResources(this.copyDetailsMenuItem, "copyDetailsMenuItem");
        this.copyDetailsMenuItem.Name = "copyDetailsMenuItem";
        this.copyDetailsMenuItem.Click += new System.EventHandler(this.CopyDetailsClick);
        // _copyIPPToolStripMenuItem
        resources.ApplyResources(this._copyIPPToolStripMenuItem, "_copyIPPToolStripMenuItem");
        this._copyIPPToolStripMenuItem.Name = "_copyIPPToolStripMenuItem";
        this._copyIPPToolStripMenuItem.Click += new System.EventHandler(this.CopyIppToolStripMenuItemClick);
        // toolStripSeparator3
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
        // _runJavaScriptCodeToolStripMenuItem
        resources.ApplyResources(this._runJavaScriptCodeToolStripMenuItem, "_runJavaScriptCodeToolStripMenuItem");
        this._runJavaScriptCodeToolStripMenuItem.Name = "_runJavaScriptCodeToolStripMenuItem";
        this._runJavaScriptCodeToolStripMenuItem.Click += new System.EventHandler(this.RunJavaScriptCodeToolStripMenuItemClick);
        // toolStripSeparator1
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
        // watchToolStripMenuItem
        resources.ApplyResources(this.archivedChatsMenuItem, "archivedChatsMenuItem");
        this.archivedChatsMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_081_FILE_MANAGER_COLOR;
        this.archivedChatsMenuItem.Name = "archivedChatsMenuItem";
        this.archivedChatsMenuItem.Click += new System.EventHandler(this.OpenConversationsClick);
        // toolStripSeparator5
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
        // openReferrerMenuItem
        resources.ApplyResources(this.openReferrerMenuItem, "openReferrerMenuItem");
        this.openReferrerMenuItem.Name = "openReferrerMenuItem";
        this.openReferrerMenuItem.Click += new System.EventHandler(this.OpenReferrerClick);
        // copyReferrerMenuItem
        resources.ApplyResources(this.copyReferrerMenuItem, "copyReferrerMenuItem");
        this.copyReferrerMenuItem.Name = "copyReferrerMenuItem";
        this.copyReferrerMenuItem.Click += new System.EventHandler(this.CopyReferrerClick);
        // updateTimer
        this.sortDelayTimer.Interval = 400;
        this.sortDelayTimer.Tick += new System.EventHandler(this.ApplySortTick);
        // doubleClickTimer
        this.hoverTimer.Interval = 200;
        this.hoverTimer.Tick += new System.EventHandler(this.HoverTimerTick);
        // mainPanel
        this.mainPanel.Controls.Add(this.headerStripVisitors);
        resources.ApplyResources(this.mainPanel, "mainPanel");
        this.mainPanel.Name = "mainPanel";
        // headerStripVisitors
        resources.ApplyResources(this.headerStripVisitors, "headerStripVisitors");
        this.headerStripVisitors.ForeColor = System.Drawing.Color.Black;
        this.headerStripVisitors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.headerStripVisitors.HeaderStyle = AreaHeaderStyle.Small;
        this.headerStripVisitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripLabelVisitors});
        this.headerStripVisitors.Name = "headerStripVisitors";
        this.headerStripVisitors.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        // toolStripLabelVisitors
        resources.ApplyResources(this.toolStripLabelVisitors, "toolStripLabelVisitors");
        this.toolStripLabelVisitors.Name = "toolStripLabelVisitors";
        // dataGridViewVisitors
        this.visitorGrid.AllowUserToAddRows = false;
        this.visitorGrid.AllowUserToDeleteRows = false;
        this.visitorGrid.AllowUserToOrderColumns = true;
        this.visitorGrid.AllowUserToResizeRows = false;
        alternatingRowsStyle.BackColor = System.Drawing.Color.GhostWhite;
        alternatingRowsStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        alternatingRowsStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.visitorGrid.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
        this.visitorGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
        this.visitorGrid.BackgroundColor = System.Drawing.Color.White;
        this.visitorGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.visitorGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
        columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.visitorGrid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
        resources.ApplyResources(this.visitorGrid, "dataGridViewVisitors");
        this.visitorGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.visitorGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.monitoringPageName,
        this.visitorStateImageColumn,
        this.MonitoringMessageIcon,
        this.MonitoringCountryCode,
        this.MonitoringIpAddress,
        this.MonitoringConnectionStatus,
        this.MonitoringTime,
        this.MonitoringHostName,
        this.MonitoringPageTitle,
        this.MonitoringPageUrl,
        this.MonitoringPageViews,
        this.MonitoringFirstActive,
        this.MonitoringLastActive,
        this.MonitoringInvitationCount,
        this.MonitoringInviatationImage,
        this.MonitoringExtraColumn1,
        this.MonitoringLastPage,
        this.monitoringReferrerImage,
        this.MonitoringReferrerTitle,
        this.MonitoringReferrerUrl,
        this.MonitoringOperatingSystem,
        this.MonitoringBrowserImage,
        this.MonitoringBrowser,
        this.MonitoringResolution,
        this.MonitoringLanguage,
        this.MonitoringGroup,
        this.MonitoringExtraColumn2,
        this.MonitoringVisitorName,
        this.MonitoringOperatorImage,
        this.MonitoringVisitorId,
        this.MonitoringExtraColumn3,
        this.MonitoringExtraColumn4,
        this.MonitoringExtraColumn5,
        this.MonitoringExtraColumn6,
        this.MonitoringExtraColumn7,
        this.MonitoringExtraColumn8,
        this.MonitoringExtraColumn9});
        defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
        defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        defaultCellStyle.ForeColor = System.Drawing.Color.Black;
        defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        defaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
        defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.visitorGrid.DefaultCellStyle = defaultCellStyle;
        this.visitorGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
        this.visitorGrid.GridColor = System.Drawing.Color.WhiteSmoke;
        this.visitorGrid.MultiSelect = false;
        this.visitorGrid.Name = "dataGridViewVisitors";
        this.visitorGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
        rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Info;
        rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
        rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.visitorGrid.RowHeadersDefaultCellStyle = rowHeadersStyle;
        this.visitorGrid.RowHeadersVisible = false;
        this.visitorGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.visitorGrid.RowTemplate.Height = 19;
        this.visitorGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.visitorGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.visitorGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleGridCellMouseUp);
        this.visitorGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellMouseLeave);
        this.visitorGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseWheel);
        this.visitorGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleGridCellMouseDown);
        // Mono raises no cell mouse events for the column headers, only their click.
        this.visitorGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleGridCellMouseDown);
        this.visitorGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.HandleGridCellMouseUp);
        this.visitorGrid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.UpdateGridCursor);
        this.visitorGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnGridDataError);
        this.visitorGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleGridKeyDown);
        // monitoringPageName
        this.monitoringPageName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.monitoringPageName.DataPropertyName = "PageImage";
        pageImageCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        pageImageCellStyle.BackColor = System.Drawing.Color.White;
        pageImageCellStyle.SelectionBackColor = System.Drawing.Color.White;
        pageImageCellStyle.SelectionForeColor = System.Drawing.Color.White;
        this.monitoringPageName.DefaultCellStyle = pageImageCellStyle;
        this.monitoringPageName.FillWeight = 22F;
        this.monitoringPageName.Frozen = true;
        resources.ApplyResources(this.monitoringPageName, "monitoringPageName");
        this.monitoringPageName.Name = "monitoringPageName";
        this.monitoringPageName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // visitorStateImageColumn
        this.visitorStateImageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.visitorStateImageColumn.DataPropertyName = "StateImage";
        stateImageCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        stateImageCellStyle.BackColor = System.Drawing.Color.White;
        stateImageCellStyle.NullValue = ((object)(resources.GetObject("visitorStateImageColumn.DefaultCellStyle.NullValue")));
        stateImageCellStyle.SelectionBackColor = System.Drawing.Color.White;
        stateImageCellStyle.SelectionForeColor = System.Drawing.Color.White;
        this.visitorStateImageColumn.DefaultCellStyle = stateImageCellStyle;
        this.visitorStateImageColumn.FillWeight = 21F;
        this.visitorStateImageColumn.Frozen = true;
        resources.ApplyResources(this.visitorStateImageColumn, "visitorStateImageColumn");
        this.visitorStateImageColumn.Name = "visitorStateImageColumn";
        this.visitorStateImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // MonitoringMessageIcon
        this.MonitoringMessageIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.MonitoringMessageIcon.DataPropertyName = "ChatRequestImage";
        messageIconCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        messageIconCellStyle.BackColor = System.Drawing.Color.White;
        messageIconCellStyle.NullValue = ((object)(resources.GetObject("visitorMessageIcoImageColumn.DefaultCellStyle.NullValue")));
        messageIconCellStyle.SelectionBackColor = System.Drawing.Color.White;
        messageIconCellStyle.SelectionForeColor = System.Drawing.Color.White;
        this.MonitoringMessageIcon.DefaultCellStyle = messageIconCellStyle;
        this.MonitoringMessageIcon.FillWeight = 19F;
        this.MonitoringMessageIcon.Frozen = true;
        resources.ApplyResources(this.MonitoringMessageIcon, "MonitoringMessageIcon");
        this.MonitoringMessageIcon.Name = "MonitoringMessageIcon";
        this.MonitoringMessageIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // MonitoringCountryCode
        this.MonitoringCountryCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringCountryCode.DataPropertyName = "ColumnCountry";
        this.MonitoringCountryCode.FillWeight = 22.53786F;
        resources.ApplyResources(this.MonitoringCountryCode, "MonitoringCountryCode");
        this.MonitoringCountryCode.Name = "MonitoringCountryCode";
        this.MonitoringCountryCode.ReadOnly = true;
        this.MonitoringCountryCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringIpAddress
        this.MonitoringIpAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringIpAddress.DataPropertyName = "ColumnIP";
        this.MonitoringIpAddress.FillWeight = 36.70375F;
        resources.ApplyResources(this.MonitoringIpAddress, "MonitoringIpAddress");
        this.MonitoringIpAddress.Name = "MonitoringIpAddress";
        this.MonitoringIpAddress.ReadOnly = true;
        this.MonitoringIpAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringConnectionStatus
        this.MonitoringConnectionStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringConnectionStatus.DataPropertyName = "ConnectionType";
        this.MonitoringConnectionStatus.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringConnectionStatus, "MonitoringConnectionStatus");
        this.MonitoringConnectionStatus.Name = "MonitoringConnectionStatus";
        this.MonitoringConnectionStatus.ReadOnly = true;
        this.MonitoringConnectionStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringTime
        this.MonitoringTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringTime.DataPropertyName = "ColumnOnlineTime";
        this.MonitoringTime.FillWeight = 33.80679F;
        resources.ApplyResources(this.MonitoringTime, "MonitoringTime");
        this.MonitoringTime.Name = "MonitoringTime";
        this.MonitoringTime.ReadOnly = true;
        this.MonitoringTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringHostName
        this.MonitoringHostName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringHostName.DataPropertyName = "ColumnHost";
        this.MonitoringHostName.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringHostName, "MonitoringHostName");
        this.MonitoringHostName.Name = "MonitoringHostName";
        this.MonitoringHostName.ReadOnly = true;
        this.MonitoringHostName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringPageTitle
        this.MonitoringPageTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringPageTitle.DataPropertyName = "PageTitle";
        this.MonitoringPageTitle.FillWeight = 36.70375F;
        resources.ApplyResources(this.MonitoringPageTitle, "MonitoringPageTitle");
        this.MonitoringPageTitle.Name = "MonitoringPageTitle";
        this.MonitoringPageTitle.ReadOnly = true;
        this.MonitoringPageTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringPageUrl
        this.MonitoringPageUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringPageUrl.DataPropertyName = "ColumnPages";
        this.MonitoringPageUrl.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringPageUrl, "MonitoringPageUrl");
        this.MonitoringPageUrl.Name = "MonitoringPageUrl";
        this.MonitoringPageUrl.ReadOnly = true;
        this.MonitoringPageUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringPageViews
        this.MonitoringPageViews.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringPageViews.DataPropertyName = "Viewed";
        this.MonitoringPageViews.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringPageViews, "MonitoringPageViews");
        this.MonitoringPageViews.Name = "MonitoringPageViews";
        this.MonitoringPageViews.ReadOnly = true;
        this.MonitoringPageViews.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringFirstActive
        this.MonitoringFirstActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringFirstActive.DataPropertyName = "FirstActive";
        this.MonitoringFirstActive.FillWeight = 36.70375F;
        resources.ApplyResources(this.MonitoringFirstActive, "MonitoringFirstActive");
        this.MonitoringFirstActive.Name = "MonitoringFirstActive";
        this.MonitoringFirstActive.ReadOnly = true;
        this.MonitoringFirstActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.MonitoringFirstActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringLastActive
        this.MonitoringLastActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringLastActive.DataPropertyName = "LastActive";
        this.MonitoringLastActive.FillWeight = 36.70375F;
        resources.ApplyResources(this.MonitoringLastActive, "MonitoringLastActive");
        this.MonitoringLastActive.Name = "MonitoringLastActive";
        this.MonitoringLastActive.ReadOnly = true;
        this.MonitoringLastActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringInvitationCount
        this.MonitoringInvitationCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringInvitationCount.DataPropertyName = "Reloaded";
        this.MonitoringInvitationCount.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringInvitationCount, "MonitoringInvitationCount");
        this.MonitoringInvitationCount.Name = "MonitoringInvitationCount";
        this.MonitoringInvitationCount.ReadOnly = true;
        this.MonitoringInvitationCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringInviatationImage
        this.MonitoringInviatationImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringInviatationImage.DataPropertyName = "InvitedString";
        this.MonitoringInviatationImage.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringInviatationImage, "MonitoringInviatationImage");
        this.MonitoringInviatationImage.Name = "MonitoringInviatationImage";
        this.MonitoringInviatationImage.ReadOnly = true;
        this.MonitoringInviatationImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn1
        this.MonitoringExtraColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringExtraColumn1.DataPropertyName = "";
        this.MonitoringExtraColumn1.FillWeight = 56.34465F;
        resources.ApplyResources(this.MonitoringExtraColumn1, "MonitoringExtraColumn1");
        this.MonitoringExtraColumn1.Name = "MonitoringExtraColumn1";
        this.MonitoringExtraColumn1.ReadOnly = true;
        this.MonitoringExtraColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringLastPage
        this.MonitoringLastPage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringLastPage.DataPropertyName = "LastActive2";
        this.MonitoringLastPage.FillWeight = 210.4673F;
        resources.ApplyResources(this.MonitoringLastPage, "MonitoringLastPage");
        this.MonitoringLastPage.Name = "MonitoringLastPage";
        this.MonitoringLastPage.ReadOnly = true;
        this.MonitoringLastPage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // monitoringReferrerImage
        this.monitoringReferrerImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.monitoringReferrerImage.DataPropertyName = "ReferrerImage";
        this.monitoringReferrerImage.FillWeight = 79.17743F;
        resources.ApplyResources(this.monitoringReferrerImage, "monitoringReferrerImage");
        this.monitoringReferrerImage.Name = "monitoringReferrerImage";
        this.monitoringReferrerImage.ReadOnly = true;
        this.monitoringReferrerImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringReferrerTitle
        this.MonitoringReferrerTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringReferrerTitle.DataPropertyName = "ReferrerTitle";
        this.MonitoringReferrerTitle.FillWeight = 79.17743F;
        resources.ApplyResources(this.MonitoringReferrerTitle, "MonitoringReferrerTitle");
        this.MonitoringReferrerTitle.Name = "MonitoringReferrerTitle";
        this.MonitoringReferrerTitle.ReadOnly = true;
        this.MonitoringReferrerTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringReferrerUrl
        this.MonitoringReferrerUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringReferrerUrl.DataPropertyName = "ColumnReferrer";
        this.MonitoringReferrerUrl.FillWeight = 79.17743F;
        resources.ApplyResources(this.MonitoringReferrerUrl, "MonitoringReferrerUrl");
        this.MonitoringReferrerUrl.Name = "MonitoringReferrerUrl";
        this.MonitoringReferrerUrl.ReadOnly = true;
        this.MonitoringReferrerUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringOperatingSystem
        this.MonitoringOperatingSystem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringOperatingSystem.DataPropertyName = "ColumnSystem";
        this.MonitoringOperatingSystem.FillWeight = 79.17743F;
        resources.ApplyResources(this.MonitoringOperatingSystem, "MonitoringOperatingSystem");
        this.MonitoringOperatingSystem.Name = "MonitoringOperatingSystem";
        this.MonitoringOperatingSystem.ReadOnly = true;
        this.MonitoringOperatingSystem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringBrowserImage
        this.MonitoringBrowserImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringBrowserImage.DataPropertyName = "BrowserImage";
        this.MonitoringBrowserImage.FillWeight = 79.17743F;
        resources.ApplyResources(this.MonitoringBrowserImage, "MonitoringBrowserImage");
        this.MonitoringBrowserImage.Name = "MonitoringBrowserImage";
        this.MonitoringBrowserImage.ReadOnly = true;
        this.MonitoringBrowserImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringBrowser
        this.MonitoringBrowser.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringBrowser.DataPropertyName = "Browser";
        this.MonitoringBrowser.FillWeight = 232.0619F;
        resources.ApplyResources(this.MonitoringBrowser, "MonitoringBrowser");
        this.MonitoringBrowser.Name = "MonitoringBrowser";
        this.MonitoringBrowser.ReadOnly = true;
        this.MonitoringBrowser.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringResolution
        this.MonitoringResolution.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringResolution.DataPropertyName = "ColumnResolution";
        this.MonitoringResolution.FillWeight = 89.89948F;
        resources.ApplyResources(this.MonitoringResolution, "MonitoringResolution");
        this.MonitoringResolution.Name = "MonitoringResolution";
        this.MonitoringResolution.ReadOnly = true;
        this.MonitoringResolution.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringLanguage
        this.MonitoringLanguage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringLanguage.DataPropertyName = "ColumnLanguage";
        resources.ApplyResources(this.MonitoringLanguage, "MonitoringLanguage");
        this.MonitoringLanguage.Name = "MonitoringLanguage";
        this.MonitoringLanguage.ReadOnly = true;
        this.MonitoringLanguage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringGroup
        this.MonitoringGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringGroup.DataPropertyName = "Group";
        resources.ApplyResources(this.MonitoringGroup, "MonitoringGroup");
        this.MonitoringGroup.Name = "MonitoringGroup";
        this.MonitoringGroup.ReadOnly = true;
        this.MonitoringGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn2
        this.MonitoringExtraColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.MonitoringExtraColumn2.DataPropertyName = "";
        resources.ApplyResources(this.MonitoringExtraColumn2, "MonitoringExtraColumn2");
        this.MonitoringExtraColumn2.Name = "MonitoringExtraColumn2";
        this.MonitoringExtraColumn2.ReadOnly = true;
        this.MonitoringExtraColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringVisitorName
        this.MonitoringVisitorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringVisitorName, "MonitoringVisitorName");
        this.MonitoringVisitorName.Name = "MonitoringVisitorName";
        this.MonitoringVisitorName.ReadOnly = true;
        this.MonitoringVisitorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringOperatorImage
        this.MonitoringOperatorImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringOperatorImage, "MonitoringOperatorImage");
        this.MonitoringOperatorImage.Name = "MonitoringOperatorImage";
        this.MonitoringOperatorImage.ReadOnly = true;
        this.MonitoringOperatorImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringVisitorId
        this.MonitoringVisitorId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringVisitorId, "MonitoringVisitorId");
        this.MonitoringVisitorId.Name = "MonitoringVisitorId";
        this.MonitoringVisitorId.ReadOnly = true;
        this.MonitoringVisitorId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn3
        this.MonitoringExtraColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn3, "MonitoringExtraColumn3");
        this.MonitoringExtraColumn3.Name = "MonitoringExtraColumn3";
        this.MonitoringExtraColumn3.ReadOnly = true;
        this.MonitoringExtraColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn4
        this.MonitoringExtraColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn4, "MonitoringExtraColumn4");
        this.MonitoringExtraColumn4.Name = "MonitoringExtraColumn4";
        this.MonitoringExtraColumn4.ReadOnly = true;
        this.MonitoringExtraColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn5
        this.MonitoringExtraColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn5, "MonitoringExtraColumn5");
        this.MonitoringExtraColumn5.Name = "MonitoringExtraColumn5";
        this.MonitoringExtraColumn5.ReadOnly = true;
        this.MonitoringExtraColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn6
        this.MonitoringExtraColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn6, "MonitoringExtraColumn6");
        this.MonitoringExtraColumn6.Name = "MonitoringExtraColumn6";
        this.MonitoringExtraColumn6.ReadOnly = true;
        this.MonitoringExtraColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn7
        this.MonitoringExtraColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn7, "MonitoringExtraColumn7");
        this.MonitoringExtraColumn7.Name = "MonitoringExtraColumn7";
        this.MonitoringExtraColumn7.ReadOnly = true;
        this.MonitoringExtraColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn8
        this.MonitoringExtraColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn8, "MonitoringExtraColumn8");
        this.MonitoringExtraColumn8.Name = "MonitoringExtraColumn8";
        this.MonitoringExtraColumn8.ReadOnly = true;
        this.MonitoringExtraColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // MonitoringExtraColumn9
        this.MonitoringExtraColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        resources.ApplyResources(this.MonitoringExtraColumn9, "MonitoringExtraColumn9");
        this.MonitoringExtraColumn9.Name = "MonitoringExtraColumn9";
        this.MonitoringExtraColumn9.ReadOnly = true;
        this.MonitoringExtraColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        // headerContextMenu
        this.headerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.editColumnsMenuItem,
        this.toolStripSeparator7,
        this.autoSizeColumnsMenuItem});
        this.headerContextMenu.Name = "contextMenuStripVisitors";
        this.headerContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        resources.ApplyResources(this.headerContextMenu, "headerContextMenu");
        this.headerContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.headerContextMenu_Opening);
        // editColumnsMenuItem
        resources.ApplyResources(this.editColumnsMenuItem, "editColumnsMenuItem");
        this.editColumnsMenuItem.Name = "editColumnsMenuItem";
        this.editColumnsMenuItem.Click += new System.EventHandler(this.EditColumnsClick);
        // toolStripSeparator7
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
        // autoSizeColumnsMenuItem
        this.autoSizeColumnsMenuItem.CheckOnClick = true;
        resources.ApplyResources(this.autoSizeColumnsMenuItem, "autoSizeColumnsMenuItem");
        this.autoSizeColumnsMenuItem.Name = "autoSizeColumnsMenuItem";
        this.autoSizeColumnsMenuItem.CheckedChanged += new System.EventHandler(this.AutoSizeColumnsClick);
        // VisitorView
        this.BackColor = System.Drawing.SystemColors.Control;
        this.Controls.Add(this.visitorGrid);
        this.Controls.Add(this.mainPanel);
        this.Name = "VisitorView";
        resources.ApplyResources(this, "$this");
        this.visitorContextMenu.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        this.headerStripVisitors.ResumeLayout(false);
        this.headerStripVisitors.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.visitorGrid)).EndInit();
        this.headerContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringExtraColumn9;
    }
}
