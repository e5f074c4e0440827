/*
 * Shows one feedback record in a dialog as a read-only two-column grid of labels and values, with
 * buttons that pass the record on to the main window's tickets and ratings views. The caller
 * creates the form with an image list and then calls Build. Build clears and refills the grid,
 * enables or disables the buttons, and stores the record in Tag. The button handlers and the
 * grid's link cell read the record back from Tag, so they rely on Build having run first. When the
 * server configuration turns on anonymized feedback, Build shows localized placeholder strings in
 * place of personal values.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using RennoVo.Lib;
#endregion
namespace RennoVo
{
	/// <summary>
	/// A BaseForm subclass whose controls are created in InitializeComponent and whose content
	/// comes only from Build.
	/// </summary>
	public class FeedbackViewer : BaseForm
	{
        /// <summary>
        /// Set by the constructor and used only in Build, which hands it to each criteria row's
        /// GetRow.
        /// </summary>
        private ImageList m_Images;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox gbSender;
		private System.Windows.Forms.Button btClose;
		/// <summary>
		/// Holds one page, tpFeedback, which holds gbSender, which in turn holds the grid.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpFeedback;
        private DataGridView dgvFeedback;
        /// <summary>
        /// ColumnKey shows the labels (cell 0 of each row) and ColumnValue the values (cell 1).
        /// </summary>
        private DataGridViewTextBoxColumn ColumnKey;
        private DataGridViewTextBoxColumn ColumnValue;
        /// <summary>
        /// Build sets the Enabled state of these three buttons each time it runs.
        /// </summary>
        private Button btCreateTicket;
        private Button btShowRelatedChats;
        private Button btShowRelatedTickets;

		/// <summary>
		/// The image list is only stored here, and criteria rows use it later when Build asks them
		/// for their grid rows.
		/// </summary>
		public FeedbackViewer(ImageList _images)
		{
			components = null;
			// This must come first: it creates the grid and columns and gives them padding. Rows
			// get 10,4,10,4, the key column gets 300 on the right and the value column gets 200 on
			// the left, and the next line then resets all three to zero.
			InitializeComponent();
            // Mono sizes the grid's autosized rows and key column without their cells' padding
            // and then draws no text in them: the cells keep no padding.
            dgvFeedback.RowsDefaultCellStyle.Padding = ColumnKey.DefaultCellStyle.Padding = ColumnValue.DefaultCellStyle.Padding = Padding.Empty;
            // Build fetches its row labels and placeholders from the same lookup, by numeric id.
            HowToFind = StringLookup.Strings.Get(98700);
            m_Images = _images;
            // Enter closes the dialog.
            AcceptButton = btClose;
		}

        /// <summary>
        /// Fills the grid with one key/value row per field; in anonymized mode every value shows
        /// placeholder text rather than the feedback's data.
        /// </summary>
        public void Build(Feedback _feedback)
        {
            // The ticket button depends only on a ticket id, while the chat and create buttons are
            // also turned off when the server anonymizes feedback.
            btShowRelatedTickets.Enabled = !string.IsNullOrEmpty(_feedback.m_TicketId);
            btShowRelatedChats.Enabled = !string.IsNullOrEmpty(_feedback.m_ChatId) && !ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback;
            btCreateTicket.Enabled = !ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback;

            // Build may be called again on the same dialog, so old rows are cleared first to keep
            // one row per field.
            dgvFeedback.Rows.Clear();
            // Rows follow a fixed order: date, operator, group, an optional chat or ticket link,
            // name, email, company and phone, then the criteria. Each row is built by hand with
            // two text cells, one per column.
            DataGridViewRow dgvDate = new DataGridViewRow();
            dgvDate.Cells.Add(new DataGridViewTextBoxCell());
            dgvDate.Cells[0].Value = StringLookup.Strings.Get(98808);
            dgvDate.Cells.Add(new DataGridViewTextBoxCell());
            dgvDate.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(98820) : _feedback.m_Created.BaseTime.ToString();
            dgvFeedback.Rows.Add(dgvDate);

            DataGridViewRow dgvResource = new DataGridViewRow();
            dgvResource.Cells.Add(new DataGridViewTextBoxCell());
            // This is the only row whose label also changes in anonymized mode, not just its
            // value.
            dgvResource.Cells[0].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(98864) : StringLookup.Strings.Get(98844);
            dgvResource.Cells.Add(new DataGridViewTextBoxCell());
            // An operator id missing from the registered users falls back to the raw id; in
            // anonymized mode each branch shows its own placeholder text instead.
            if (DataBox.RegisteredUsers.ContainsKey(_feedback.m_OperatorId))
                dgvResource.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(98888) : DataBox.RegisteredUsers[_feedback.m_OperatorId].Fullname;
            else
                dgvResource.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(98912) : _feedback.m_OperatorId;
            dgvFeedback.Rows.Add(dgvResource);

            DataGridViewRow dgvGroup = new DataGridViewRow();
            dgvGroup.Cells.Add(new DataGridViewTextBoxCell());
            dgvGroup.Cells[0].Value = StringLookup.Strings.Get(98936);
            dgvGroup.Cells.Add(new DataGridViewTextBoxCell());
            // The group id is shown as stored, with no lookup into a name like the one done for
            // the operator.
            dgvGroup.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(98950) : _feedback.m_GroupId;
            dgvFeedback.Rows.Add(dgvGroup);

            // At most one link row is added: a chat id takes precedence, and the ticket row
            // appears only when there is no chat id.
            if (!string.IsNullOrEmpty(_feedback.m_ChatId))
            {
                DataGridViewRow dgvSession = new DataGridViewRow();
                dgvSession.Cells.Add(new DataGridViewTextBoxCell());
                dgvSession.Cells[0].Value = StringLookup.Strings.Get(98974);
                // The value cell is a link cell so CellClick can find this row by cell type. Its
                // white selection back color keeps it unhighlighted under FullRowSelect. All three
                // link colors are the same, so a visited link looks unchanged.
                dgvSession.Cells.Add(new DataGridViewLinkCell());
                ((DataGridViewLinkCell)dgvSession.Cells[1]).Style.SelectionBackColor = Color.White;
                ((DataGridViewLinkCell)dgvSession.Cells[1]).VisitedLinkColor = ((DataGridViewLinkCell)dgvSession.Cells[1]).ActiveLinkColor = ((DataGridViewLinkCell)dgvSession.Cells[1]).LinkColor = Color.DodgerBlue;
                dgvSession.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(98990) : _feedback.m_ChatId;
                // A divider of 8 sets the link row apart from the contact rows that follow.
                dgvSession.DividerHeight = 8;
                dgvFeedback.Rows.Add(dgvSession);
            }
            else if (!string.IsNullOrEmpty(_feedback.m_TicketId))
            {
                // Same shape as the chat row but with the ticket label and id. Because it also
                // uses a link cell, CellClick reacts to it too.
                DataGridViewRow dgvTicket = new DataGridViewRow();
                dgvTicket.Cells.Add(new DataGridViewTextBoxCell());
                dgvTicket.Cells[0].Value = StringLookup.Strings.Get(99014);
                dgvTicket.Cells.Add(new DataGridViewLinkCell());
                ((DataGridViewLinkCell)dgvTicket.Cells[1]).Style.SelectionBackColor = Color.White;
                ((DataGridViewLinkCell)dgvTicket.Cells[1]).VisitedLinkColor = ((DataGridViewLinkCell)dgvTicket.Cells[1]).ActiveLinkColor = ((DataGridViewLinkCell)dgvTicket.Cells[1]).LinkColor = Color.DodgerBlue;
                dgvTicket.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(99034) : _feedback.m_TicketId;
                dgvTicket.DividerHeight = 8;
                dgvFeedback.Rows.Add(dgvTicket);
            }

            // Outside anonymized mode these four rows read m_User, so the feedback must carry a
            // user. In anonymized mode the conditional never touches it.
            DataGridViewRow dgvName = new DataGridViewRow();
            dgvName.Cells.Add(new DataGridViewTextBoxCell());
            dgvName.Cells[0].Value = StringLookup.Strings.Get(99058);
            dgvName.Cells.Add(new DataGridViewTextBoxCell());
            dgvName.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(99070) : _feedback.m_User.Fullname;
            dgvFeedback.Rows.Add(dgvName);

            DataGridViewRow dgvEmail = new DataGridViewRow();
            dgvEmail.Cells.Add(new DataGridViewTextBoxCell());
            dgvEmail.Cells[0].Value = StringLookup.Strings.Get(99094);
            dgvEmail.Cells.Add(new DataGridViewTextBoxCell());
            dgvEmail.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(99108) : _feedback.m_User.Email;
            dgvFeedback.Rows.Add(dgvEmail);

            DataGridViewRow dgvCompany = new DataGridViewRow();
            dgvCompany.Cells.Add(new DataGridViewTextBoxCell());
            dgvCompany.Cells[0].Value = StringLookup.Strings.Get(99132);
            dgvCompany.Cells.Add(new DataGridViewTextBoxCell());
            dgvCompany.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(99150) : _feedback.m_User.Company;
            dgvFeedback.Rows.Add(dgvCompany);

            DataGridViewRow dgvPhone = new DataGridViewRow();
            dgvPhone.Cells.Add(new DataGridViewTextBoxCell());
            dgvPhone.Cells[0].Value = StringLookup.Strings.Get(99174);
            dgvPhone.Cells.Add(new DataGridViewTextBoxCell());
            dgvPhone.Cells[1].Value = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.AnonymizedFeedback ? StringLookup.Strings.Get(99188) : _feedback.m_User.Phone;
            // The divider under the phone row separates the fixed fields from the rating criteria
            // rows.
            dgvPhone.DividerHeight = 8;
            // Criteria rows are appended after this row, so the phone row's divider always sits
            // between the fixed fields and the criteria.
            dgvFeedback.Rows.Add(dgvPhone);

            // Criteria rows follow in the order the collection yields its values; an empty list
            // adds no rows.
            foreach (FeedbackCriteria criteria in _feedback.m_CriteriaList.Values)
                dgvFeedback.Rows.Add(criteria.GetRow(m_Images));

            // Tag holds the feedback for the button and click handlers, which cast it back.
            Tag = _feedback;
        }

		private void btClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void RatingViewer_Shown(object sender, System.EventArgs e)
		{
			// Focus starts on the close button rather than in the grid once the form first
			// appears.
			btClose.Focus();
		}

		/// <summary>
		/// Wired to Load but empty. The grid is filled only by Build.
		/// </summary>
		private void FeedbackViewer_Load(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Having any handler for DataError, even an empty one, stops the grid from showing its
        /// default error dialog when a cell value cannot be shown.
        /// </summary>
        private void dgvFeedback_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void btCreateTicket_Click(object sender, EventArgs e)
        {
            // The two nulls leave the other ticket inputs empty, so the ticket is built from the
            // feedback alone.
            GlobalClass.MainWindow.BottomControl.Tickets.InitCreateTicket(null, null, (Feedback)Tag);
        }

        /// <summary>
        /// Wired to btShowRelatedChats. Unlike the related-tickets action, it leaves the dialog
        /// open.
        /// </summary>
        private void btShowMatchingChats_Click(object sender, EventArgs e)
        {
            // The whole record is passed, not just its chat id.
            GlobalClass.MainWindow.BottomControl.Ratings.ShowRelatedChats((Feedback)Tag);
        }

        private void btShowRelatedTickets_Click(object sender, EventArgs e)
        {
            // The ticket is requested before switching to the tickets view, and the dialog closes
            // only after both calls return.
            GlobalClass.MainWindow.BottomControl.Tickets.DemandTicket(((Feedback)Tag).m_TicketId);
            // The toolbar button's click handler is called directly, with a null sender and null
            // args.
            GlobalClass.MainWindow.BottomControl.tsbTickets_Click(null, null);
            Close();
        }

        private void dgvFeedback_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the chat or ticket row holds a link cell, so any link click lands here. A
            // chat id wins over a ticket id, which matches the order Build tests them in,
            // so the action chosen matches the row shown when both ids are set.
            if (dgvFeedback.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewLinkCell))
            {
                // Tag is set only by Build, so clicking before Build has run would fail on the
                // cast result.
                if (string.IsNullOrEmpty(((Feedback)Tag).m_ChatId))
                    btShowRelatedTickets_Click(null, null);
                else
                    btShowMatchingChats_Click(null, null);
            }	
        }

        /// <summary>
        /// Wired to the grid but empty. Copying is done in PreviewKeyDown, which the grid raises
        /// before KeyDown.
        /// </summary>
        private void dgvFeedback_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Copy is handled here because the grid's own clipboard copy is disabled in its setup.
        /// Only the value column of the first selected row is copied, trimmed.
        /// </summary>
        private void dgvFeedback_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // A null cell value or a clipboard failure throws, and the exception is swallowed so
            // the key press does nothing.
            try
            {
                // With FullRowSelect, selecting any cell selects its row, so this count is zero
                // only when nothing is selected.
                if (dgvFeedback.SelectedRows.Count > 0)
                {
                    // e.Control is true while Ctrl is held, so only Ctrl+C copies and all other
                    // keys are ignored.
                    if (e.Control && e.KeyCode == Keys.C)
                        Clipboard.SetText(dgvFeedback.SelectedRows[0].Cells[1].Value.ToString().Trim());
                }
            }
            catch
            {
            }

        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose call, not from the finalizer
			// path where disposing is false.
			if (disposing && (components != null))
				components.Dispose();
			// The base form is disposed in both cases, whether disposing is true or false.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeedbackViewer));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.gbSender = new System.Windows.Forms.GroupBox();
            this.dgvFeedback = new System.Windows.Forms.DataGridView();
            this.ColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btClose = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpFeedback = new System.Windows.Forms.TabPage();
            this.btCreateTicket = new System.Windows.Forms.Button();
            this.btShowRelatedChats = new System.Windows.Forms.Button();
            this.btShowRelatedTickets = new System.Windows.Forms.Button();
            this.gbSender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeedback)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpFeedback.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSender
            // 
            this.gbSender.AccessibleDescription = null;
            this.gbSender.AccessibleName = null;
            resources.ApplyResources(this.gbSender, "gbSender");
            this.gbSender.BackgroundImage = null;
            this.gbSender.Controls.Add(this.dgvFeedback);
            this.gbSender.Font = null;
            this.gbSender.Name = "gbSender";
            this.gbSender.TabStop = false;
            // 
            // dgvFeedback
            // 
            this.dgvFeedback.AccessibleDescription = null;
            this.dgvFeedback.AccessibleName = null;
            this.dgvFeedback.AllowUserToAddRows = false;
            this.dgvFeedback.AllowUserToDeleteRows = false;
            this.dgvFeedback.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvFeedback, "dgvFeedback");
            this.dgvFeedback.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvFeedback.BackgroundColor = System.Drawing.Color.White;
            this.dgvFeedback.BackgroundImage = null;
            this.dgvFeedback.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFeedback.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvFeedback.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFeedback.ColumnHeadersVisible = false;
            this.dgvFeedback.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnKey,
            this.ColumnValue});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFeedback.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFeedback.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvFeedback.Font = null;
            this.dgvFeedback.GridColor = System.Drawing.Color.White;
            this.dgvFeedback.Name = "dgvFeedback";
            this.dgvFeedback.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFeedback.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFeedback.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(10, 4, 10, 4);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFeedback.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFeedback.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvFeedback.RowTemplate.Height = 19;
            this.dgvFeedback.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFeedback.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFeedback.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvFeedback_PreviewKeyDown);
            this.dgvFeedback.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFeedback_CellClick);
            this.dgvFeedback.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFeedback_DataError);
            this.dgvFeedback.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFeedback_KeyDown);
            // 
            // ColumnKey
            // 
            this.ColumnKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 300, 0);
            this.ColumnKey.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.ColumnKey, "ColumnKey");
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnValue
            // 
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(200, 0, 0, 0);
            this.ColumnValue.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.ColumnValue, "ColumnValue");
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btClose
            // 
            this.btClose.AccessibleDescription = null;
            this.btClose.AccessibleName = null;
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.BackgroundImage = null;
            this.btClose.Font = null;
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Controls.Add(this.tpFeedback);
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpFeedback
            // 
            this.tpFeedback.AccessibleDescription = null;
            this.tpFeedback.AccessibleName = null;
            resources.ApplyResources(this.tpFeedback, "tpFeedback");
            this.tpFeedback.BackgroundImage = null;
            this.tpFeedback.Controls.Add(this.gbSender);
            this.tpFeedback.Font = null;
            this.tpFeedback.Name = "tpFeedback";
            this.tpFeedback.UseVisualStyleBackColor = true;
            // 
            // btCreateTicket
            // 
            this.btCreateTicket.AccessibleDescription = null;
            this.btCreateTicket.AccessibleName = null;
            resources.ApplyResources(this.btCreateTicket, "btCreateTicket");
            this.btCreateTicket.BackgroundImage = null;
            this.btCreateTicket.Font = null;
            this.btCreateTicket.Name = "btCreateTicket";
            this.btCreateTicket.UseVisualStyleBackColor = true;
            this.btCreateTicket.Click += new System.EventHandler(this.btCreateTicket_Click);
            // 
            // btShowRelatedChats
            // 
            this.btShowRelatedChats.AccessibleDescription = null;
            this.btShowRelatedChats.AccessibleName = null;
            resources.ApplyResources(this.btShowRelatedChats, "btShowRelatedChats");
            this.btShowRelatedChats.BackgroundImage = null;
            this.btShowRelatedChats.Font = null;
            this.btShowRelatedChats.Name = "btShowRelatedChats";
            this.btShowRelatedChats.UseVisualStyleBackColor = true;
            this.btShowRelatedChats.Click += new System.EventHandler(this.btShowMatchingChats_Click);
            // 
            // btShowRelatedTickets
            // 
            this.btShowRelatedTickets.AccessibleDescription = null;
            this.btShowRelatedTickets.AccessibleName = null;
            resources.ApplyResources(this.btShowRelatedTickets, "btShowRelatedTickets");
            this.btShowRelatedTickets.BackgroundImage = null;
            this.btShowRelatedTickets.Font = null;
            this.btShowRelatedTickets.Name = "btShowRelatedTickets";
            this.btShowRelatedTickets.UseVisualStyleBackColor = true;
            this.btShowRelatedTickets.Click += new System.EventHandler(this.btShowRelatedTickets_Click);
            // 
            // FeedbackViewer
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btShowRelatedTickets);
            this.Controls.Add(this.btShowRelatedChats);
            this.Controls.Add(this.btCreateTicket);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btClose);
            this.Font = null;
            this.Name = "FeedbackViewer";
            this.Load += new System.EventHandler(this.FeedbackViewer_Load);
            this.Shown += new System.EventHandler(this.RatingViewer_Shown);
            this.gbSender.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeedback)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpFeedback.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
