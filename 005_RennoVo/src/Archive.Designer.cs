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
            resources.ApplyResources(this.imageList, "y9V9gBOMhT");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.headerStrip);
            resources.ApplyResources(this.headerPanel, "qF09UbwHNk");
            this.headerPanel.Name = "qF09UbwHNk";
            // 
            // headerStrip
            // 
            resources.ApplyResources(this.headerStrip, "JfK9sm3pLM");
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
            this.headerStrip.Name = "JfK9sm3pLM";
            this.headerStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "fHg9lc7o8q");
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.titleLabel.Name = "fHg9lc7o8q";
            // 
            // helpButton
            // 
            this.helpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.helpButton, "fad9oHNmEm");
            this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.helpButton.Name = "fad9oHNmEm";
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.closeButton, "xK99cMs0pE");
            this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeButton.Image = global::RennoVo.Properties.Resources._16PNG_205_close_g;
            this.closeButton.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.closeButton.Name = "xK99cMs0pE";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // filterDropDown
            // 
            this.filterDropDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.filterDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterMenuItem});
            resources.ApplyResources(this.filterDropDown, "MYq9qNeqhC");
            this.filterDropDown.Name = "MYq9qNeqhC";
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.CheckOnClick = true;
            this.filterMenuItem.Name = "y3u9HvyPJ9";
            resources.ApplyResources(this.filterMenuItem, "y3u9HvyPJ9");
            this.filterMenuItem.Click += new System.EventHandler(this.FilterMenuItem_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.searchTextBox.Name = "oHk9ER2yNk";
            resources.ApplyResources(this.searchTextBox, "oHk9ER2yNk");
            this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
            this.searchTextBox.Enter += new System.EventHandler(this.SearchTextBox_Enter);
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.searchTextBox.Click += new System.EventHandler(this.SearchTextBox_Click);
            // 
            // searchLabel
            // 
            this.searchLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.searchLabel, "NKa9IZs7qS");
            this.searchLabel.Name = "NKa9IZs7qS";
            // 
            // timeRangeButton
            // 
            this.timeRangeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.timeRangeButton, "nMa98uOhMU");
            this.timeRangeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.timeRangeButton.Image = global::RennoVo.Properties.Resources._16PNG_031_clock16c;
            this.timeRangeButton.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.timeRangeButton.Name = "nMa98uOhMU";
            this.timeRangeButton.Click += new System.EventHandler(this.TimeRangeButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.exportButton, "mF19SPy59C");
            this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportButton.Name = "mF19SPy59C";
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.refreshButton, "zJg9FON5nc");
            this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshButton.Name = "zJg9FON5nc";
            this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // lastPageButton
            // 
            this.lastPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.lastPageButton, "u1T9546GqT");
            this.lastPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastPageButton.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.lastPageButton.Name = "u1T9546GqT";
            this.lastPageButton.Click += new System.EventHandler(this.LastPageButton_Click);
            // 
            // nextPageButton
            // 
            this.nextPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.nextPageButton, "h2s9Arby9V");
            this.nextPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextPageButton.Name = "h2s9Arby9V";
            this.nextPageButton.Click += new System.EventHandler(this.NextPageButton_Click);
            // 
            // previousPageButton
            // 
            this.previousPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.previousPageButton, "KbK9VXNW7G");
            this.previousPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousPageButton.Name = "KbK9VXNW7G";
            this.previousPageButton.Click += new System.EventHandler(this.PreviousPageButton_Click);
            // 
            // firstPageButton
            // 
            this.firstPageButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.firstPageButton, "Qvr9Kq3pGg");
            this.firstPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstPageButton.Name = "Qvr9Kq3pGg";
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
            this.rowContextMenu.Name = "Y3m9Gterli";
            this.rowContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.rowContextMenu, "Y3m9Gterli");
            this.rowContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RowContextMenu_Opening);
            // 
            // callBackMenuItem
            // 
            resources.ApplyResources(this.callBackMenuItem, "pNd9wMRrew");
            this.callBackMenuItem.Image = RennoVo.Properties.Resources._16_PNG_662_PHONE_RECEIVER;
            this.callBackMenuItem.Name = "pNd9wMRrew";
            this.callBackMenuItem.Click += new System.EventHandler(this.CallBackMenuItem_Click);
            // 
            // openMenuItem
            // 
            resources.ApplyResources(this.openMenuItem, "zIH9ND6cw5");
            this.openMenuItem.Name = "zIH9ND6cw5";
            this.openMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // 
            // forwardMenuItem
            // 
            resources.ApplyResources(this.forwardMenuItem, "MXr9Q1N9Ic");
            this.forwardMenuItem.Name = "MXr9Q1N9Ic";
            this.forwardMenuItem.Click += new System.EventHandler(this.ForwardMenuItem_Click);
            // 
            // printMenuItem
            // 
            resources.ApplyResources(this.printMenuItem, "Bak9v1XCdC");
            this.printMenuItem.Name = "Bak9v1XCdC";
            this.printMenuItem.Click += new System.EventHandler(this.PrintMenuItem_Click);
            // 
            // moreMenuItem
            // 
            resources.ApplyResources(this.moreMenuItem, "UvO9mopwa9");
            this.moreMenuItem.Name = "UvO9mopwa9";
            // 
            // exportMenuItem
            // 
            resources.ApplyResources(this.exportMenuItem, "aNN9TZrScv");
            this.exportMenuItem.Name = "aNN9TZrScv";
            this.exportMenuItem.Click += new System.EventHandler(this.ExportMenuItem_Click);
            // 
            // contextMenuSeparator
            // 
            this.contextMenuSeparator.Name = "J6h9tHHtm5";
            resources.ApplyResources(this.contextMenuSeparator, "J6h9tHHtm5");
            // 
            // deleteMenuItem
            // 
            resources.ApplyResources(this.deleteMenuItem, "sAU9RgFF0L");
            this.deleteMenuItem.Name = "sAU9RgFF0L";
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
            resources.ApplyResources(this.archiveGrid, "IsD9bwq3J4");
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
            this.archiveGrid.Name = "IsD9bwq3J4";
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
            resources.ApplyResources(this.idColumn, "QJQ9Dg7TYU");
            this.idColumn.Name = "QJQ9Dg7TYU";
            this.idColumn.ReadOnly = true;
            this.idColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // groupIdColumn
            // 
            this.groupIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.groupIdColumn.DataPropertyName = "c_group_id";
            resources.ApplyResources(this.groupIdColumn, "pIW9fx7lJ0");
            this.groupIdColumn.Name = "pIW9fx7lJ0";
            this.groupIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // userIdColumn
            // 
            this.userIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.userIdColumn.DataPropertyName = "c_user_id";
            resources.ApplyResources(this.userIdColumn, "yRf92W2JxN");
            this.userIdColumn.Name = "yRf92W2JxN";
            this.userIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // operatorColumn
            // 
            this.operatorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.operatorColumn, "ivX9M3kMo4");
            this.operatorColumn.Name = "ivX9M3kMo4";
            this.operatorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // statusColumn
            // 
            this.statusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.statusColumn.DataPropertyName = "status";
            resources.ApplyResources(this.statusColumn, "rc09aqSb4A");
            this.statusColumn.Name = "rc09aqSb4A";
            this.statusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // typeColumn
            // 
            this.typeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.typeColumn.DataPropertyName = "type";
            resources.ApplyResources(this.typeColumn, "xyX9u3GlOq");
            this.typeColumn.Name = "xyX9u3GlOq";
            this.typeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // visitorDataColumn
            // 
            this.visitorDataColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.visitorDataColumn.DataPropertyName = "visitor_data";
            resources.ApplyResources(this.visitorDataColumn, "niX96t5yog");
            this.visitorDataColumn.Name = "niX96t5yog";
            this.visitorDataColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // referrerColumn
            // 
            this.referrerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.referrerColumn.DataPropertyName = "referrer";
            resources.ApplyResources(this.referrerColumn, "JvF9dFu7wU");
            this.referrerColumn.Name = "JvF9dFu7wU";
            this.referrerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // languageColumn
            // 
            this.languageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.languageColumn.DataPropertyName = "language";
            resources.ApplyResources(this.languageColumn, "r5n9LsvHbe");
            this.languageColumn.Name = "r5n9LsvHbe";
            this.languageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // createdColumn
            // 
            this.createdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.createdColumn.DataPropertyName = "created";
            resources.ApplyResources(this.createdColumn, "WXA9xoZeB9");
            this.createdColumn.Name = "WXA9xoZeB9";
            this.createdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // countryColumn
            // 
            this.countryColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.countryColumn, "qFB9hTU01f");
            this.countryColumn.Name = "qFB9hTU01f";
            this.countryColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // regionColumn
            // 
            this.regionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.regionColumn.DataPropertyName = "region";
            resources.ApplyResources(this.regionColumn, "YWJ9ecG8p0");
            this.regionColumn.Name = "YWJ9ecG8p0";
            this.regionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // cityColumn
            // 
            this.cityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cityColumn.DataPropertyName = "city";
            resources.ApplyResources(this.cityColumn, "t2i9yyUEXl");
            this.cityColumn.Name = "t2i9yyUEXl";
            this.cityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // countryCodeColumn
            // 
            this.countryCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.countryCodeColumn.DataPropertyName = "country_code";
            resources.ApplyResources(this.countryCodeColumn, "Tmn9WvZWGT");
            this.countryCodeColumn.Name = "Tmn9WvZWGT";
            this.countryCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipColumn
            // 
            this.ipColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ipColumn.DataPropertyName = "ip";
            resources.ApplyResources(this.ipColumn, "AId9kXCXFo");
            this.ipColumn.Name = "AId9kXCXFo";
            this.ipColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // hostColumn
            // 
            this.hostColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.hostColumn.DataPropertyName = "host";
            resources.ApplyResources(this.hostColumn, "g5G99qJTko");
            this.hostColumn.Name = "g5G99qJTko";
            this.hostColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerGroupColumn
            // 
            this.customerGroupColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerGroupColumn.DataPropertyName = "c_group";
            resources.ApplyResources(this.customerGroupColumn, "wFW9XHIFkc");
            this.customerGroupColumn.Name = "wFW9XHIFkc";
            this.customerGroupColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerNameColumn
            // 
            this.customerNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerNameColumn.DataPropertyName = "c_name";
            resources.ApplyResources(this.customerNameColumn, "W4s9JwAei7");
            this.customerNameColumn.Name = "W4s9JwAei7";
            this.customerNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerEmailColumn
            // 
            this.customerEmailColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerEmailColumn.DataPropertyName = "c_email";
            resources.ApplyResources(this.customerEmailColumn, "iTR9Ztr0du");
            this.customerEmailColumn.Name = "iTR9Ztr0du";
            this.customerEmailColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerCompanyColumn
            // 
            this.customerCompanyColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerCompanyColumn.DataPropertyName = "c_company";
            resources.ApplyResources(this.customerCompanyColumn, "plx9z7tkmo");
            this.customerCompanyColumn.Name = "plx9z7tkmo";
            this.customerCompanyColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerPhoneColumn
            // 
            this.customerPhoneColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerPhoneColumn.DataPropertyName = "c_phone";
            resources.ApplyResources(this.customerPhoneColumn, "ILmX1gwvWd");
            this.customerPhoneColumn.Name = "ILmX1gwvWd";
            this.customerPhoneColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // invitationCodeColumn
            // 
            this.invitationCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.invitationCodeColumn.DataPropertyName = "invitation_code";
            resources.ApplyResources(this.invitationCodeColumn, "w6dX0VqTpX");
            this.invitationCodeColumn.Name = "w6dX0VqTpX";
            this.invitationCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customerNotesColumn
            // 
            this.customerNotesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.customerNotesColumn.DataPropertyName = "c_notes";
            resources.ApplyResources(this.customerNotesColumn, "Pm4XOFbd9W");
            this.customerNotesColumn.Name = "Pm4XOFbd9W";
            this.customerNotesColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // groupColumn
            // 
            this.groupColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.groupColumn.DataPropertyName = "c_group_id";
            resources.ApplyResources(this.groupColumn, "Q5aXimtyae");
            this.groupColumn.Name = "Q5aXimtyae";
            this.groupColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // userColumn
            // 
            this.userColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.userColumn.DataPropertyName = "c_user_id";
            resources.ApplyResources(this.userColumn, "XpiXPBlRHD");
            this.userColumn.Name = "XpiXPBlRHD";
            this.userColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField0Column
            // 
            this.customField0Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField0Column, "eaYXplU4dw");
            this.customField0Column.Name = "eaYXplU4dw";
            this.customField0Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField1Column
            // 
            this.customField1Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField1Column, "yyoXnmcW2T");
            this.customField1Column.Name = "yyoXnmcW2T";
            this.customField1Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField2Column
            // 
            this.customField2Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField2Column, "uLDX3Em8UU");
            this.customField2Column.Name = "uLDX3Em8UU";
            this.customField2Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField3Column
            // 
            this.customField3Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField3Column, "K9DXYu1UBH");
            this.customField3Column.Name = "K9DXYu1UBH";
            this.customField3Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField4Column
            // 
            this.customField4Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField4Column, "BXSX4iGC9g");
            this.customField4Column.Name = "BXSX4iGC9g";
            this.customField4Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField5Column
            // 
            this.customField5Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField5Column, "xPxXr5nV66");
            this.customField5Column.Name = "xPxXr5nV66";
            this.customField5Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField6Column
            // 
            this.customField6Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField6Column, "tgLX7QReEO");
            this.customField6Column.Name = "tgLX7QReEO";
            this.customField6Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField7Column
            // 
            this.customField7Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField7Column, "OmCXU8VSUQ");
            this.customField7Column.Name = "OmCXU8VSUQ";
            this.customField7Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField8Column
            // 
            this.customField8Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField8Column, "NhLXsmY2t2");
            this.customField8Column.Name = "NhLXsmY2t2";
            this.customField8Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // customField9Column
            // 
            this.customField9Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.customField9Column, "PDCXltHydd");
            this.customField9Column.Name = "PDCXltHydd";
            this.customField9Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ipAddressColumn
            // 
            this.ipAddressColumn.DataPropertyName = "IP Address";
            resources.ApplyResources(this.ipAddressColumn, "OsLX8VI1Kn");
            this.ipAddressColumn.Name = "OsLX8VI1Kn";
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.DataPropertyName = "Ending Time";
            resources.ApplyResources(this.endTimeColumn, "HrbXoN86Ev");
            this.endTimeColumn.Name = "HrbXoN86Ev";
            // 
            // headerContextMenu
            // 
            this.headerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetColumnsMenuItem});
            this.headerContextMenu.Name = "mFn9jnk9Cm";
            this.headerContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.headerContextMenu, "mFn9jnk9Cm");
            // 
            // resetColumnsMenuItem
            // 
            resources.ApplyResources(this.resetColumnsMenuItem, "hWM9BWA8y5");
            this.resetColumnsMenuItem.Name = "hWM9BWA8y5";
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
