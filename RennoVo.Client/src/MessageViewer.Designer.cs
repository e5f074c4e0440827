using System.ComponentModel;
using System.Windows.Forms;

namespace RennoVo
{
	partial class MessageViewer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private GroupBox gbSender;
		private GroupBox gbComment;
		private TextBox tbComment;
		private Label lbGroup;
		private GroupBox gbGroup;
		private Button btEmail;
		private Button btClose;
		private GroupBox gbDate;
		private Label lbDate;
		private TextBox tbCompany;
		private TextBox tbFullname;
		private TextBox tbEmail;
		private Label lbPreCompany;
		private Label lbPreEmail;
		private Label lbPreFullname;
		private Button btInProgress;
		private Button btAccept;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewer));
            this.gbComment = new System.Windows.Forms.GroupBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.gbGroup = new System.Windows.Forms.GroupBox();
            this.lbGroup = new System.Windows.Forms.Label();
            this.btEmail = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.gbDate = new System.Windows.Forms.GroupBox();
            this.lbDate = new System.Windows.Forms.Label();
            this.gbSender = new System.Windows.Forms.GroupBox();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.tbFullname = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lbPreCompany = new System.Windows.Forms.Label();
            this.lbPreEmail = new System.Windows.Forms.Label();
            this.lbPreFullname = new System.Windows.Forms.Label();
            this.btInProgress = new System.Windows.Forms.Button();
            this.btAccept = new System.Windows.Forms.Button();
            this.gbComment.SuspendLayout();
            this.gbGroup.SuspendLayout();
            this.gbDate.SuspendLayout();
            this.gbSender.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbComment
            // 
            resources.ApplyResources(this.gbComment, "gbComment");
            this.gbComment.Controls.Add(this.tbComment);
            this.gbComment.Name = "gbComment";
            this.gbComment.TabStop = false;
            // 
            // tbComment
            // 
            resources.ApplyResources(this.tbComment, "tbComment");
            this.tbComment.BackColor = System.Drawing.Color.White;
            this.tbComment.Name = "tbComment";
            this.tbComment.ReadOnly = true;
            // 
            // gbGroup
            // 
            resources.ApplyResources(this.gbGroup, "gbGroup");
            this.gbGroup.Controls.Add(this.lbGroup);
            this.gbGroup.Name = "gbGroup";
            this.gbGroup.TabStop = false;
            // 
            // lbGroup
            // 
            resources.ApplyResources(this.lbGroup, "lbGroup");
            this.lbGroup.Name = "lbGroup";
            // 
            // btEmail
            // 
            resources.ApplyResources(this.btEmail, "btEmail");
            this.btEmail.Name = "btEmail";
            this.btEmail.UseVisualStyleBackColor = true;
            this.btEmail.Click += new System.EventHandler(this.OnBtEmailClick);
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.OnBtCloseClick);
            // 
            // gbDate
            // 
            resources.ApplyResources(this.gbDate, "gbDate");
            this.gbDate.Controls.Add(this.lbDate);
            this.gbDate.Name = "gbDate";
            this.gbDate.TabStop = false;
            // 
            // lbDate
            // 
            resources.ApplyResources(this.lbDate, "lbDate");
            this.lbDate.Name = "lbDate";
            // 
            // gbSender
            // 
            resources.ApplyResources(this.gbSender, "gbSender");
            this.gbSender.Controls.Add(this.tbCompany);
            this.gbSender.Controls.Add(this.tbEmail);
            this.gbSender.Controls.Add(this.tbFullname);
            this.gbSender.Controls.Add(this.lbPreCompany);
            this.gbSender.Controls.Add(this.lbPreEmail);
            this.gbSender.Controls.Add(this.lbPreFullname);
            this.gbSender.Name = "gbSender";
            this.gbSender.TabStop = false;
            // 
            // tbCompany
            // 
            resources.ApplyResources(this.tbCompany, "tbCompany");
            this.tbCompany.BackColor = System.Drawing.SystemColors.Control;
            this.tbCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCompany.Name = "tbCompany";
            // 
            // tbFullname
            // 
            resources.ApplyResources(this.tbFullname, "tbFullname");
            this.tbFullname.BackColor = System.Drawing.SystemColors.Control;
            this.tbFullname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFullname.Name = "tbFullname";
            // 
            // tbEmail
            // 
            resources.ApplyResources(this.tbEmail, "tbEmail");
            this.tbEmail.BackColor = System.Drawing.SystemColors.Control;
            this.tbEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbEmail.Name = "tbEmail";
            // 
            // lbPreCompany
            // 
            resources.ApplyResources(this.lbPreCompany, "lbPreCompany");
            this.lbPreCompany.Name = "lbPreCompany";
            // 
            // lbPreEmail
            // 
            resources.ApplyResources(this.lbPreEmail, "lbPreEmail");
            this.lbPreEmail.Name = "lbPreEmail";
            // 
            // lbPreFullname
            // 
            resources.ApplyResources(this.lbPreFullname, "lbPreFullname");
            this.lbPreFullname.Name = "lbPreFullname";
            // 
            // btInProgress
            // 
            resources.ApplyResources(this.btInProgress, "btInProgress");
            this.btInProgress.Name = "btInProgress";
            this.btInProgress.UseVisualStyleBackColor = true;
            this.btInProgress.Click += new System.EventHandler(this.OnBtInProgressClick);
            // 
            // btAccept
            // 
            resources.ApplyResources(this.btAccept, "btAccept");
            this.btAccept.Name = "btAccept";
            this.btAccept.UseVisualStyleBackColor = true;
            this.btAccept.Click += new System.EventHandler(this.OnBtAcceptClick);
            // 
            // MessageViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btInProgress);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.gbDate);
            this.Controls.Add(this.btEmail);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbGroup);
            this.Controls.Add(this.gbSender);
            this.Controls.Add(this.gbComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MessageViewer";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.gbComment.ResumeLayout(false);
            this.gbComment.PerformLayout();
            this.gbGroup.ResumeLayout(false);
            this.gbGroup.PerformLayout();
            this.gbDate.ResumeLayout(false);
            this.gbDate.PerformLayout();
            this.gbSender.ResumeLayout(false);
            this.gbSender.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
