namespace RennoVo.Forms
{
    partial class ChatList
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvChatList = new System.Windows.Forms.DataGridView();
            this.cmsChatList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiJoinInvisible = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiJoin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSetPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCloseChat = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAssignGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAssignOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.ColumnCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatusText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOperator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChatList)).BeginInit();
            this.cmsChatList.SuspendLayout();
            this.cmsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvChatList
            // 
            this.dgvChatList.AllowUserToAddRows = false;
            this.dgvChatList.AllowUserToDeleteRows = false;
            this.dgvChatList.AllowUserToOrderColumns = true;
            this.dgvChatList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvChatList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChatList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgvChatList.BackgroundColor = System.Drawing.Color.White;
            this.dgvChatList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChatList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChatList.ColumnHeadersHeight = 24;
            this.dgvChatList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvChatList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCreated,
            this.ColumnDuration,
            this.ColumnStatusText,
            this.ColumnName,
            this.ColumnOperator});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChatList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChatList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChatList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvChatList.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvChatList.Location = new System.Drawing.Point(0, 0);
            this.dgvChatList.Name = "dgvChatList";
            this.dgvChatList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChatList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvChatList.RowHeadersVisible = false;
            this.dgvChatList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvChatList.RowTemplate.Height = 19;
            this.dgvChatList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChatList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChatList.Size = new System.Drawing.Size(361, 484);
            this.dgvChatList.TabIndex = 48;
            // 
            // cmsChatList
            // 
            this.cmsChatList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiJoinInvisible,
            this.tsmiJoin,
            this.toolStripSeparator1,
            this.tsmiSetPriority,
            this.toolStripSeparator2,
            this.tsmiAssignOperator,
            this.tsmiAssignGroup,
            this.toolStripSeparator3,
            this.tsmiCloseChat,
            this.tsmiBan});
            this.cmsChatList.Name = "cmsChatList";
            this.cmsChatList.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsChatList.Size = new System.Drawing.Size(168, 176);
            // 
            // tsmiJoinInvisible
            // 
            this.tsmiJoinInvisible.Name = "tsmiJoinInvisible";
            this.tsmiJoinInvisible.Size = new System.Drawing.Size(167, 22);
            this.tsmiJoinInvisible.Text = "Join Chat (invisible)";
            // 
            // tsmiJoin
            // 
            this.tsmiJoin.Name = "tsmiJoin";
            this.tsmiJoin.Size = new System.Drawing.Size(167, 22);
            this.tsmiJoin.Text = "Join Chat";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // tsmiSetPriority
            // 
            this.tsmiSetPriority.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.lowerToolStripMenuItem,
            this.lowestToolStripMenuItem});
            this.tsmiSetPriority.Name = "tsmiSetPriority";
            this.tsmiSetPriority.Size = new System.Drawing.Size(167, 22);
            this.tsmiSetPriority.Text = "Set Priority";
            // 
            // highToolStripMenuItem
            // 
            this.highToolStripMenuItem.Name = "highToolStripMenuItem";
            this.highToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.highToolStripMenuItem.Text = "5 (highest)";
            this.highToolStripMenuItem.Click += new System.EventHandler(this.highToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "4 (higher)";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Text = "3 (no priority)";
            // 
            // lowerToolStripMenuItem
            // 
            this.lowerToolStripMenuItem.Name = "lowerToolStripMenuItem";
            this.lowerToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.lowerToolStripMenuItem.Text = "2 (lower)";
            // 
            // lowestToolStripMenuItem
            // 
            this.lowestToolStripMenuItem.Name = "lowestToolStripMenuItem";
            this.lowestToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.lowestToolStripMenuItem.Text = "1 (lowest)";
            // 
            // tsmiCloseChat
            // 
            this.tsmiCloseChat.Name = "tsmiCloseChat";
            this.tsmiCloseChat.Size = new System.Drawing.Size(167, 22);
            this.tsmiCloseChat.Text = "Close Chat";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // tsmiAssignGroup
            // 
            this.tsmiAssignGroup.Name = "tsmiAssignGroup";
            this.tsmiAssignGroup.Size = new System.Drawing.Size(167, 22);
            this.tsmiAssignGroup.Text = "Assign Group";
            // 
            // tsmiBan
            // 
            this.tsmiBan.Name = "tsmiBan";
            this.tsmiBan.Size = new System.Drawing.Size(167, 22);
            this.tsmiBan.Text = "Ban (add filter)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(164, 6);
            // 
            // tsmiAssignOperator
            // 
            this.tsmiAssignOperator.Name = "tsmiAssignOperator";
            this.tsmiAssignOperator.Size = new System.Drawing.Size(167, 22);
            this.tsmiAssignOperator.Text = "Assign Operator";
            // 
            // cmsHeader
            // 
            this.cmsHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiColumns});
            this.cmsHeader.Name = "cmsChatList";
            this.cmsHeader.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsHeader.Size = new System.Drawing.Size(130, 26);
            // 
            // tsmiColumns
            // 
            this.tsmiColumns.Name = "tsmiColumns";
            this.tsmiColumns.Size = new System.Drawing.Size(129, 22);
            this.tsmiColumns.Text = "Columns ...";
            // 
            // ColumnCreated
            // 
            this.ColumnCreated.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnCreated.DataPropertyName = "datex";
            this.ColumnCreated.FillWeight = 1F;
            this.ColumnCreated.HeaderText = "Created";
            this.ColumnCreated.MinimumWidth = 50;
            this.ColumnCreated.Name = "ColumnCreated";
            this.ColumnCreated.ReadOnly = true;
            this.ColumnCreated.ToolTipText = "Created";
            this.ColumnCreated.Width = 50;
            // 
            // ColumnDuration
            // 
            this.ColumnDuration.HeaderText = "Duration";
            this.ColumnDuration.Name = "Duration";
            this.ColumnDuration.ToolTipText = "Duration (hh:mm:ss)";
            this.ColumnDuration.Width = 72;
            // 
            // ColumnStatusText
            // 
            this.ColumnStatusText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnStatusText.DataPropertyName = "statusx";
            this.ColumnStatusText.FillWeight = 20F;
            this.ColumnStatusText.HeaderText = "Status";
            this.ColumnStatusText.MinimumWidth = 100;
            this.ColumnStatusText.Name = "ColumnStatusText";
            this.ColumnStatusText.ReadOnly = true;
            this.ColumnStatusText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnStatusText.ToolTipText = "Status";
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnName.DataPropertyName = "fullname";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.ColumnName.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnName.FillWeight = 20F;
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.MinimumWidth = 50;
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ColumnName.ToolTipText = "Name";
            // 
            // ColumnOperator
            // 
            this.ColumnOperator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnOperator.HeaderText = "Operator";
            this.ColumnOperator.Name = "Operator";
            // 
            // ChatList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvChatList);
            this.Name = "ChatList";
            this.Size = new System.Drawing.Size(361, 484);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChatList)).EndInit();
            this.cmsChatList.ResumeLayout(false);
            this.cmsHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvChatList;
        private System.Windows.Forms.ContextMenuStrip cmsChatList;
        private System.Windows.Forms.ToolStripMenuItem tsmiJoinInvisible;
        private System.Windows.Forms.ToolStripMenuItem tsmiJoin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetPriority;
        private System.Windows.Forms.ToolStripMenuItem highToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem lowerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiCloseChat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiAssignGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiBan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiAssignOperator;
        private System.Windows.Forms.ContextMenuStrip cmsHeader;
        private System.Windows.Forms.ToolStripMenuItem tsmiColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatusText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOperator;



    }
}
