using System;

namespace RennoVo
{
	public partial class Feedbacks : System.Windows.Forms.UserControl
	{	
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ContextMenuStrip cmsRatings;
		private System.Windows.Forms.ToolStripSeparator tssDelete;
		private System.Windows.Forms.Panel pTop;
		private RennoVo.HeaderStrip hsMain;
		private System.Windows.Forms.ToolStripLabel tslInfo;
		private System.Windows.Forms.ImageList ilStars;
		private System.Windows.Forms.ToolStripMenuItem tsmiContextMarkRead;
		private System.Windows.Forms.DataGridView dgvFeedbacks;
		private System.Windows.Forms.ToolStripButton tsbNext;
		private System.Windows.Forms.ToolStripButton tsbLast;
		private System.Windows.Forms.ToolStripButton tsbFirst;
		private System.Windows.Forms.ToolStripButton tsbPrevious;
		private System.Windows.Forms.ToolStripMenuItem tsmiContextMarkAllRead;
		private System.Windows.Forms.ToolStripSeparator tssMatchingChat;
		private System.Windows.Forms.ToolStripMenuItem tsmiRelatedChats;
		private System.Windows.Forms.ToolStripDropDownButton tsddbSearchOptions;
		private System.Windows.Forms.ToolStripMenuItem tsmiSearchChatText;
		private System.Windows.Forms.ToolStripTextBox tstbSearch;
		private System.Windows.Forms.ToolStripLabel tslSearch;
		private System.Windows.Forms.Timer tiSearch;
		private System.Windows.Forms.ToolStripMenuItem tsmiCreateTicket;
		private System.Windows.Forms.Timer tiColumnClick;
		private System.Windows.Forms.ToolStripButton tsbResetSearch;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreated;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOperator;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGroup;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFullname;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEmail;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCompany;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPhone;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Feedbacks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmsRatings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiContextMarkRead = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContextMarkAllRead = new System.Windows.Forms.ToolStripMenuItem();
            this.tssMatchingChat = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRelatedChats = new System.Windows.Forms.ToolStripMenuItem();
            this.tssDelete = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCreateTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.pTop = new System.Windows.Forms.Panel();
            this.hsMain = new RennoVo.HeaderStrip();
            this.tslInfo = new System.Windows.Forms.ToolStripLabel();
            this.tsddbSearchOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiSearchChatText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbResetSearch = new System.Windows.Forms.ToolStripButton();
            this.tstbSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tslSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.ilStars = new System.Windows.Forms.ImageList(this.components);
            this.dgvFeedbacks = new System.Windows.Forms.DataGridView();
            this.ColumnCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFullname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tiSearch = new System.Windows.Forms.Timer(this.components);
            this.tiColumnClick = new System.Windows.Forms.Timer(this.components);
            this.cmsRatings.SuspendLayout();
            this.pTop.SuspendLayout();
            this.hsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeedbacks)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsRatings
            // 
            resources.ApplyResources(this.cmsRatings, "cmsRatings");
            this.cmsRatings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContextMarkRead,
            this.tsmiContextMarkAllRead,
            this.tssMatchingChat,
            this.tsmiRelatedChats,
            this.tssDelete,
            this.tsmiCreateTicket});
            this.cmsRatings.Name = "cmsRatings";
            this.cmsRatings.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsRatings.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRatings_Opening);
            // 
            // tsmiContextMarkRead
            // 
            resources.ApplyResources(this.tsmiContextMarkRead, "tsmiContextMarkRead");
            this.tsmiContextMarkRead.Name = "tsmiContextMarkRead";
            this.tsmiContextMarkRead.Click += new System.EventHandler(this.tsmiContextMarkRead_Click);
            // 
            // tsmiContextMarkAllRead
            // 
            resources.ApplyResources(this.tsmiContextMarkAllRead, "tsmiContextMarkAllRead");
            this.tsmiContextMarkAllRead.Name = "tsmiContextMarkAllRead";
            this.tsmiContextMarkAllRead.Click += new System.EventHandler(this.tsmiContextMarkAllRead_Click);
            // 
            // tssMatchingChat
            // 
            this.tssMatchingChat.Name = "tssMatchingChat";
            resources.ApplyResources(this.tssMatchingChat, "tssMatchingChat");
            // 
            // tsmiRelatedChats
            // 
            resources.ApplyResources(this.tsmiRelatedChats, "tsmiRelatedChats");
            this.tsmiRelatedChats.Name = "tsmiRelatedChats";
            this.tsmiRelatedChats.Click += new System.EventHandler(this.tsmiMatchingChat_Click);
            // 
            // tssDelete
            // 
            this.tssDelete.Name = "tssDelete";
            resources.ApplyResources(this.tssDelete, "tssDelete");
            // 
            // tsmiCreateTicket
            // 
            this.tsmiCreateTicket.Name = "tsmiCreateTicket";
            resources.ApplyResources(this.tsmiCreateTicket, "tsmiCreateTicket");
            this.tsmiCreateTicket.Click += new System.EventHandler(this.tsmiCreateTicket_Click);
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
            this.hsMain.ForeColor = System.Drawing.Color.Black;
            this.hsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.hsMain.HeaderStyle = RennoVo.AreaHeaderStyle.Small;
            this.hsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbSearchOptions,
            this.tsbResetSearch,
            this.tstbSearch,
            this.tslSearch,
            this.tsbNext,
            this.tsbLast,
            this.tsbFirst,
            this.tsbPrevious,
            this.tslInfo});
            this.hsMain.Name = "hsMain";
            this.hsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tslInfo
            // 
            this.tslInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tslInfo, "tslInfo");
            this.tslInfo.Name = "tslInfo";
            this.tslInfo.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            // 
            // tsddbSearchOptions
            // 
            this.tsddbSearchOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddbSearchOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbSearchOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSearchChatText});
            resources.ApplyResources(this.tsddbSearchOptions, "tsddbSearchOptions");
            this.tsddbSearchOptions.Name = "tsddbSearchOptions";
            // 
            // tsmiSearchChatText
            // 
            this.tsmiSearchChatText.CheckOnClick = true;
            this.tsmiSearchChatText.Name = "tsmiSearchChatText";
            resources.ApplyResources(this.tsmiSearchChatText, "tsmiSearchChatText");
            // 
            // tsbResetSearch
            // 
            this.tsbResetSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tsbResetSearch, "tsbResetSearch");
            this.tsbResetSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbResetSearch.Image = global::RennoVo.Properties.Resources._16PNG_205_close_g;
            this.tsbResetSearch.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbResetSearch.Name = "tsbResetSearch";
            this.tsbResetSearch.Click += new System.EventHandler(this.tsbResetSearch_Click);
            // 
            // tstbSearch
            // 
            this.tstbSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tstbSearch.Name = "tstbSearch";
            resources.ApplyResources(this.tstbSearch, "tstbSearch");
            this.tstbSearch.Enter += new System.EventHandler(this.tstbSearch_Enter);
            this.tstbSearch.Leave += new System.EventHandler(this.tstbSearch_Leave);
            this.tstbSearch.TextChanged += new System.EventHandler(this.tstbSearch_TextChanged);
            // 
            // tslSearch
            // 
            this.tslSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslSearch.Name = "tslSearch";
            resources.ApplyResources(this.tslSearch, "tslSearch");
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
            // ilStars
            // 
            this.ilStars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStars.ImageStream")));
            // The stars' image stream is not in the tree: blank placeholders stand for its five images.
            for (int i = this.ilStars.Images.Count; i < 5; i++)
                this.ilStars.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.ilStars.TransparentColor = System.Drawing.Color.Transparent;
            this.ilStars.Images.SetKeyName(0, "0p");
            this.ilStars.Images.SetKeyName(1, "1p");
            this.ilStars.Images.SetKeyName(2, "2p");
            this.ilStars.Images.SetKeyName(3, "3p");
            this.ilStars.Images.SetKeyName(4, "4p");
            // 
            // dgvFeedbacks
            // 
            this.dgvFeedbacks.AllowUserToAddRows = false;
            this.dgvFeedbacks.AllowUserToDeleteRows = false;
            this.dgvFeedbacks.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvFeedbacks.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFeedbacks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvFeedbacks.BackgroundColor = System.Drawing.Color.White;
            this.dgvFeedbacks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFeedbacks.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvFeedbacks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFeedbacks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvFeedbacks, "dgvFeedbacks");
            this.dgvFeedbacks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFeedbacks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCreated,
            this.ColumnOperator,
            this.ColumnGroup,
            this.ColumnFullname,
            this.ColumnEmail,
            this.ColumnCompany,
            this.ColumnPhone});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFeedbacks.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFeedbacks.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvFeedbacks.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvFeedbacks.Name = "dgvFeedbacks";
            this.dgvFeedbacks.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFeedbacks.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFeedbacks.RowHeadersVisible = false;
            this.dgvFeedbacks.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFeedbacks.RowTemplate.Height = 19;
            this.dgvFeedbacks.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFeedbacks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFeedbacks.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvFeedbacks_CellFormatting);
            this.dgvFeedbacks.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRatings_CellMouseDown);
            // Mono raises no cell mouse events for the column headers, only their click.
            this.dgvFeedbacks.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRatings_CellMouseDown);
            this.dgvFeedbacks.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFeedbacks_DataError);
            this.dgvFeedbacks.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvRatings_RowsAdded);
            this.dgvFeedbacks.SelectionChanged += new System.EventHandler(this.dgvRatings_SelectionChanged);
            // 
            // ColumnCreated
            // 
            this.ColumnCreated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCreated.FillWeight = 20F;
            resources.ApplyResources(this.ColumnCreated, "ColumnCreated");
            this.ColumnCreated.Name = "ColumnCreated";
            this.ColumnCreated.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnOperator
            // 
            this.ColumnOperator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.ColumnOperator.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnOperator.FillWeight = 30F;
            resources.ApplyResources(this.ColumnOperator, "ColumnOperator");
            this.ColumnOperator.Name = "ColumnOperator";
            this.ColumnOperator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnGroup
            // 
            this.ColumnGroup.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnGroup, "ColumnGroup");
            this.ColumnGroup.Name = "ColumnGroup";
            this.ColumnGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnFullname
            // 
            this.ColumnFullname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.ColumnFullname.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnFullname.FillWeight = 25F;
            resources.ApplyResources(this.ColumnFullname, "ColumnFullname");
            this.ColumnFullname.Name = "ColumnFullname";
            this.ColumnFullname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnEmail
            // 
            this.ColumnEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnEmail.FillWeight = 25F;
            resources.ApplyResources(this.ColumnEmail, "ColumnEmail");
            this.ColumnEmail.Name = "ColumnEmail";
            this.ColumnEmail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnCompany
            // 
            this.ColumnCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.ColumnCompany.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnCompany.FillWeight = 20F;
            resources.ApplyResources(this.ColumnCompany, "ColumnCompany");
            this.ColumnCompany.Name = "ColumnCompany";
            this.ColumnCompany.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnPhone
            // 
            this.ColumnPhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.ColumnPhone, "ColumnPhone");
            this.ColumnPhone.Name = "ColumnPhone";
            this.ColumnPhone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // tiSearch
            // 
            this.tiSearch.Interval = 1500;
            this.tiSearch.Tick += new System.EventHandler(this.tiSearch_Tick);
            // 
            // tiColumnClick
            // 
            this.tiColumnClick.Interval = 300;
            this.tiColumnClick.Tick += new System.EventHandler(this.tiColumnClick_Tick);
            // 
            // Feedbacks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvFeedbacks);
            this.Controls.Add(this.pTop);
            this.Name = "Ratings";
            this.cmsRatings.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.hsMain.ResumeLayout(false);
            this.hsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeedbacks)).EndInit();
            this.ResumeLayout(false);
		}
	}
}
