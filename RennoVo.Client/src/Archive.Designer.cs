namespace RennoVo
{
    public  partial class Archive : DatabaseControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Archive));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerStrip = new RennoVo.HeaderStrip();
            this.titleLabel = new System.Windows.Forms.ToolStripLabel();
            this.helpButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.filterDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.searchLabel = new System.Windows.Forms.ToolStripLabel();
            this.timeRangeButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.lastPageButton = new System.Windows.Forms.ToolStripButton();
            this.nextPageButton = new System.Windows.Forms.ToolStripButton();
            this.previousPageButton = new System.Windows.Forms.ToolStripButton();
            this.firstPageButton = new System.Windows.Forms.ToolStripButton();
            this.rowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.callBackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveGrid = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.visitorDataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referrerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.languageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hostColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerGroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerEmailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerCompanyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerPhoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invitationCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerNotesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField2Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField3Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField5Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField6Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField7Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField8Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customField9Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.headerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_DateTable)).BeginInit();
            this.headerPanel.SuspendLayout();
            this.headerStrip.SuspendLayout();
            this.rowContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.archiveGrid)).BeginInit();
            this.headerContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.headerStrip);
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Name = "headerPanel";
            // 
            // headerStrip
            // 
            resources.ApplyResources(this.headerStrip, "headerStrip");
            this.headerStrip.ForeColor = System.Drawing.Color.Black;
            this.headerStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headerStrip.HeaderStyle = RennoVo.AreaHeaderStyle.Small;
            this.headerStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleLabel,
            this.helpButton,
            this.closeButton,
            this.filterDropDown,
            this.searchTextBox,
            this.searchLabel,
            this.timeRangeButton,
            this.exportButton,
            this.refreshButton,
            this.lastPageButton,
            this.nextPageButton,
            this.previousPageButton,
            this.firstPageButton});
            this.headerStrip.Name = "headerStrip";
            this.headerStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.titleLabel.Name = "titleLabel";
            // 
            // helpButton
            // 
            this.helpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.helpButton.Name = "helpButton";
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeButton.Image = global::RennoVo.Properties.Resources._16PNG_205_close_g;
            this.closeButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // filterDropDown
            // 
            this.filterDropDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.filterDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterMenuItem});
            resources.ApplyResources(this.filterDropDown, "filterDropDown");
            this.filterDropDown.Name = "filterDropDown";
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.CheckOnClick = true;
            this.filterMenuItem.Name = "filterMenuItem";
            resources.ApplyResources(this.filterMenuItem, "filterMenuItem");
            this.filterMenuItem.Click += new System.EventHandler(this.FilterMenuItem_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.searchTextBox.Name = "searchTextBox";
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
            this.searchTextBox.Enter += new System.EventHandler(this.SearchTextBox_Enter);
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.searchTextBox.Click += new System.EventHandler(this.SearchTextBox_Click);
            // 
            // searchLabel
            // 
            this.searchLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.searchLabel, "searchLabel");
            this.searchLabel.Name = "searchLabel";
            // 
            // timeRangeButton
            // 
            this.timeRangeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.timeRangeButton, "timeRangeButton");
            this.timeRangeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.timeRangeButton.Image = global::RennoVo.Properties.Resources._16PNG_031_clock16c;
            this.timeRangeButton.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.timeRangeButton.Name = "timeRangeButton";
            this.timeRangeButton.Click += new System.EventHandler(this.TimeRangeButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportButton.Name = "exportButton";
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.refreshButton, "refreshButton");
            this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // lastPageButton
            // 
            this.lastPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.lastPageButton, "lastPageButton");
            this.lastPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastPageButton.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.lastPageButton.Name = "lastPageButton";
            this.lastPageButton.Click += new System.EventHandler(this.LastPageButton_Click);
            // 
            // nextPageButton
            // 
            this.nextPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.nextPageButton, "nextPageButton");
            this.nextPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.Click += new System.EventHandler(this.NextPageButton_Click);
            // 
            // previousPageButton
            // 
            this.previousPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.previousPageButton, "previousPageButton");
            this.previousPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousPageButton.Name = "previousPageButton";
            this.previousPageButton.Click += new System.EventHandler(this.PreviousPageButton_Click);
            // 
            // firstPageButton
            // 
            this.firstPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.firstPageButton, "firstPageButton");
            this.firstPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstPageButton.Name = "firstPageButton";
            this.firstPageButton.Click += new System.EventHandler(this.FirstPageButton_Click);
            // 
            // rowContextMenu
            // 
            this.rowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.callBackMenuItem,
            this.openMenuItem,
            this.forwardMenuItem,
            this.printMenuItem,
            this.moreMenuItem,
            this.exportMenuItem,
            this.contextMenuSeparator,
            this.deleteMenuItem});
            this.rowContextMenu.Name = "rowContextMenu";
            this.rowContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.rowContextMenu, "rowContextMenu");
            this.rowContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RowContextMenu_Opening);
            // 
            // callBackMenuItem
            // 
            resources.ApplyResources(this.callBackMenuItem, "callBackMenuItem");
            this.callBackMenuItem.Image = RennoVo.Properties.Resources._16_PNG_662_PHONE_RECEIVER;
            this.callBackMenuItem.Name = "callBackMenuItem";
            this.callBackMenuItem.Click += new System.EventHandler(this.CallBackMenuItem_Click);
            // 
            // openMenuItem
            // 
            resources.ApplyResources(this.openMenuItem, "openMenuItem");
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // forwardMenuItem
            // 
            resources.ApplyResources(this.forwardMenuItem, "forwardMenuItem");
            this.forwardMenuItem.Name = "forwardMenuItem";
            this.forwardMenuItem.Click += new System.EventHandler(this.ForwardMenuItem_Click);
            // 
            // printMenuItem
            // 
            resources.ApplyResources(this.printMenuItem, "printMenuItem");
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.Click += new System.EventHandler(this.PrintMenuItem_Click);
            // 
            // moreMenuItem
            // 
            resources.ApplyResources(this.moreMenuItem, "moreMenuItem");
            this.moreMenuItem.Name = "moreMenuItem";
            // 
            // exportMenuItem
            // 
            resources.ApplyResources(this.exportMenuItem, "exportMenuItem");
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Click += new System.EventHandler(this.ExportMenuItem_Click);
            // 
            // contextMenuSeparator
            // 
            this.contextMenuSeparator.Name = "contextMenuSeparator";
            resources.ApplyResources(this.contextMenuSeparator, "contextMenuSeparator");
            // 
            // deleteMenuItem
            // 
            resources.ApplyResources(this.deleteMenuItem, "deleteMenuItem");
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            // 
            // archiveGrid
            // 
            this.archiveGrid.AllowUserToAddRows = false;
            this.archiveGrid.AllowUserToDeleteRows = false;
            this.archiveGrid.AllowUserToOrderColumns = true;
            this.archiveGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.archiveGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.archiveGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.archiveGrid.BackgroundColor = System.Drawing.Color.White;
            this.archiveGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.archiveGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.archiveGrid, "archiveGrid");
            this.archiveGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.archiveGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.groupIdColumn,
            this.userIdColumn,
            this.operatorColumn,
            this.statusColumn,
            this.typeColumn,
            this.visitorDataColumn,
            this.referrerColumn,
            this.languageColumn,
            this.createdColumn,
            this.countryColumn,
            this.regionColumn,
            this.cityColumn,
            this.countryCodeColumn,
            this.ipColumn,
            this.hostColumn,
            this.customerGroupColumn,
            this.customerNameColumn,
            this.customerEmailColumn,
            this.customerCompanyColumn,
            this.customerPhoneColumn,
            this.invitationCodeColumn,
            this.customerNotesColumn,
            this.groupColumn,
            this.userColumn,
            this.customField0Column,
            this.customField1Column,
            this.customField2Column,
            this.customField3Column,
            this.customField4Column,
            this.customField5Column,
            this.customField6Column,
            this.customField7Column,
            this.customField8Column,
            this.customField9Column,
            this.ipAddressColumn,
            this.endTimeColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.archiveGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.archiveGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.archiveGrid.GridColor = System.Drawing.Color.WhiteSmoke;
            this.archiveGrid.Name = "archiveGrid";
            this.archiveGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.archiveGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.archiveGrid.RowHeadersVisible = false;
            this.archiveGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.archiveGrid.RowTemplate.Height = 19;
            this.archiveGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.archiveGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.archiveGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ArchiveGrid_CellMouseUp);
            this.archiveGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ArchiveGrid_CellMouseDown);
            this.archiveGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ArchiveGrid_PreviewKeyDown);
            this.archiveGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ArchiveGrid_RowsAdded);
            this.archiveGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ArchiveGrid_DataError);
            this.archiveGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ArchiveGrid_ColumnWidthChanged);
            this.archiveGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ArchiveGrid_CellContentClick);
            // 
            // idColumn
            // 
            this.idColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idColumn.DataPropertyName = "id";
            this.idColumn.FillWeight = 5F;
            this.idColumn.Frozen = true;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // groupIdColumn
            // 
            this.groupIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.groupIdColumn.DataPropertyName = "c_group_id";
            resources.ApplyResources(this.groupIdColumn, "groupIdColumn");
            this.groupIdColumn.Name = "groupIdColumn";
            this.groupIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // userIdColumn
            // 
            this.userIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.userIdColumn.DataPropertyName = "c_user_id";
            resources.ApplyResources(this.userIdColumn, "userIdColumn");
            this.userIdColumn.Name = "userIdColumn";
            this.userIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // operatorColumn
            // 
            this.operatorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.operatorColumn, "operatorColumn");
            this.operatorColumn.Name = "operatorColumn";
            this.operatorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // statusColumn
            // 
            this.statusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.statusColumn.DataPropertyName = "status";
            resources.ApplyResources(this.statusColumn, "statusColumn");
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // typeColumn
            // 
            this.typeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.typeColumn.DataPropertyName = "type";
            resources.ApplyResources(this.typeColumn, "typeColumn");
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // visitorDataColumn
            // 
            this.visitorDataColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.visitorDataColumn.DataPropertyName = "visitor_data";
            resources.ApplyResources(this.visitorDataColumn, "visitorDataColumn");
            this.visitorDataColumn.Name = "visitorDataColumn";
            this.visitorDataColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // referrerColumn
            // 
            this.referrerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.referrerColumn.DataPropertyName = "referrer";
            resources.ApplyResources(this.referrerColumn, "referrerColumn");
            this.referrerColumn.Name = "referrerColumn";
            this.referrerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // languageColumn
            // 
            this.languageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.languageColumn.DataPropertyName = "language";
            resources.ApplyResources(this.languageColumn, "languageColumn");
            this.languageColumn.Name = "languageColumn";
            this.languageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // createdColumn
            // 
            this.createdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.createdColumn.DataPropertyName = "created";
            resources.ApplyResources(this.createdColumn, "createdColumn");
            this.createdColumn.Name = "createdColumn";
            this.createdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // countryColumn
            // 
            this.countryColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.countryColumn, "countryColumn");
            this.countryColumn.Name = "countryColumn";
            this.countryColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // regionColumn
            // 
            this.regionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.regionColumn.DataPropertyName = "region";
            resources.ApplyResources(this.regionColumn, "regionColumn");
            this.regionColumn.Name = "regionColumn";
            this.regionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cityColumn
            // 
            this.cityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cityColumn.DataPropertyName = "city";
            resources.ApplyResources(this.cityColumn, "cityColumn");
            this.cityColumn.Name = "cityColumn";
            this.cityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // countryCodeColumn
            // 
            this.countryCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.countryCodeColumn.DataPropertyName = "country_code";
            resources.ApplyResources(this.countryCodeColumn, "countryCodeColumn");
            this.countryCodeColumn.Name = "countryCodeColumn";
            this.countryCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipColumn
            // 
            this.ipColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ipColumn.DataPropertyName = "ip";
            resources.ApplyResources(this.ipColumn, "ipColumn");
            this.ipColumn.Name = "ipColumn";
            this.ipColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // hostColumn
            // 
            this.hostColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.hostColumn.DataPropertyName = "host";
            resources.ApplyResources(this.hostColumn, "hostColumn");
            this.hostColumn.Name = "hostColumn";
            this.hostColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerGroupColumn
            // 
            this.customerGroupColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerGroupColumn.DataPropertyName = "c_group";
            resources.ApplyResources(this.customerGroupColumn, "customerGroupColumn");
            this.customerGroupColumn.Name = "customerGroupColumn";
            this.customerGroupColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerNameColumn
            // 
            this.customerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerNameColumn.DataPropertyName = "c_name";
            resources.ApplyResources(this.customerNameColumn, "customerNameColumn");
            this.customerNameColumn.Name = "customerNameColumn";
            this.customerNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerEmailColumn
            // 
            this.customerEmailColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerEmailColumn.DataPropertyName = "c_email";
            resources.ApplyResources(this.customerEmailColumn, "customerEmailColumn");
            this.customerEmailColumn.Name = "customerEmailColumn";
            this.customerEmailColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerCompanyColumn
            // 
            this.customerCompanyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerCompanyColumn.DataPropertyName = "c_company";
            resources.ApplyResources(this.customerCompanyColumn, "customerCompanyColumn");
            this.customerCompanyColumn.Name = "customerCompanyColumn";
            this.customerCompanyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerPhoneColumn
            // 
            this.customerPhoneColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerPhoneColumn.DataPropertyName = "c_phone";
            resources.ApplyResources(this.customerPhoneColumn, "customerPhoneColumn");
            this.customerPhoneColumn.Name = "customerPhoneColumn";
            this.customerPhoneColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // invitationCodeColumn
            // 
            this.invitationCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.invitationCodeColumn.DataPropertyName = "invitation_code";
            resources.ApplyResources(this.invitationCodeColumn, "invitationCodeColumn");
            this.invitationCodeColumn.Name = "invitationCodeColumn";
            this.invitationCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerNotesColumn
            // 
            this.customerNotesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerNotesColumn.DataPropertyName = "c_notes";
            resources.ApplyResources(this.customerNotesColumn, "customerNotesColumn");
            this.customerNotesColumn.Name = "customerNotesColumn";
            this.customerNotesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // groupColumn
            // 
            this.groupColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.groupColumn.DataPropertyName = "c_group_id";
            resources.ApplyResources(this.groupColumn, "groupColumn");
            this.groupColumn.Name = "groupColumn";
            this.groupColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // userColumn
            // 
            this.userColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.userColumn.DataPropertyName = "c_user_id";
            resources.ApplyResources(this.userColumn, "userColumn");
            this.userColumn.Name = "userColumn";
            this.userColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField0Column
            // 
            this.customField0Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField0Column, "customField0Column");
            this.customField0Column.Name = "customField0Column";
            this.customField0Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField1Column
            // 
            this.customField1Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField1Column, "customField1Column");
            this.customField1Column.Name = "customField1Column";
            this.customField1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField2Column
            // 
            this.customField2Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField2Column, "customField2Column");
            this.customField2Column.Name = "customField2Column";
            this.customField2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField3Column
            // 
            this.customField3Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField3Column, "customField3Column");
            this.customField3Column.Name = "customField3Column";
            this.customField3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField4Column
            // 
            this.customField4Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField4Column, "customField4Column");
            this.customField4Column.Name = "customField4Column";
            this.customField4Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField5Column
            // 
            this.customField5Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField5Column, "customField5Column");
            this.customField5Column.Name = "customField5Column";
            this.customField5Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField6Column
            // 
            this.customField6Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField6Column, "customField6Column");
            this.customField6Column.Name = "customField6Column";
            this.customField6Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField7Column
            // 
            this.customField7Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField7Column, "customField7Column");
            this.customField7Column.Name = "customField7Column";
            this.customField7Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField8Column
            // 
            this.customField8Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField8Column, "customField8Column");
            this.customField8Column.Name = "customField8Column";
            this.customField8Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField9Column
            // 
            this.customField9Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField9Column, "customField9Column");
            this.customField9Column.Name = "customField9Column";
            this.customField9Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipAddressColumn
            // 
            this.ipAddressColumn.DataPropertyName = "IP Address";
            resources.ApplyResources(this.ipAddressColumn, "ipAddressColumn");
            this.ipAddressColumn.Name = "ipAddressColumn";
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.DataPropertyName = "Ending Time";
            resources.ApplyResources(this.endTimeColumn, "endTimeColumn");
            this.endTimeColumn.Name = "endTimeColumn";
            // 
            // headerContextMenu
            // 
            this.headerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetColumnsMenuItem});
            this.headerContextMenu.Name = "headerContextMenu";
            this.headerContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.headerContextMenu, "headerContextMenu");
            // 
            // resetColumnsMenuItem
            // 
            resources.ApplyResources(this.resetColumnsMenuItem, "resetColumnsMenuItem");
            this.resetColumnsMenuItem.Name = "resetColumnsMenuItem";
            this.resetColumnsMenuItem.Click += new System.EventHandler(this.ResetColumnsMenuItem_Click);
            // 
            // searchTimer
            // 
            this.searchTimer.Interval = 1500;
            this.searchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
            // 
            // Archive
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.archiveGrid);
            this.Controls.Add(this.headerPanel);
            this.Name = "Archive";
            this.Load += new System.EventHandler(this.Archive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_DateTable)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerStrip.ResumeLayout(false);
            this.headerStrip.PerformLayout();
            this.rowContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.archiveGrid)).EndInit();
            this.headerContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
