/*
 * Builds the activation-failure panel. The top row has a picture docked left beside a red message
 * label and a link. The bottom row has a right-anchored button. Clicking the link opens a page
 * whose query carries the current activation key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoVo.Lib;

namespace RennoVo.ProductManager
{
	public class ActivationFailure : UserControl
	{
		public ActivationFailure()
		{
            InitializeComponent();
		}

		private Container components;
		private Button button2;

		private LinkLabel linkLabel1;
		private Label label4;
		private PictureBox pictureBox1;
		private TableLayoutPanel panel1;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;

		public Exception Error
		{
			set
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ActivationFailure));
            this.panel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.linkLabel1 = new LinkLabel();
            this.label4 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel4 = new Panel();
            this.button2 = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel4.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.ColumnCount = 1;
            this.panel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
            this.panel1.RowCount = 2;
            this.panel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.panel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.panel1.Controls.Add(this.panel2, 0, 0);
            this.panel1.Controls.Add(this.panel4, 0, 1);
            this.panel1.Name = "panel1";
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x20e, 0x89);
            this.panel2.TabIndex = 0;
            this.panel3.Controls.Add(this.linkLabel1);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0x87, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x187, 0x89);
            this.panel3.TabIndex = 8;
            this.linkLabel1.Anchor = AnchorStyles.None;
            this.linkLabel1.Location = new Point(0x15, 0x64);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(0x157, 14);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.Anchor = AnchorStyles.None;
            this.label4.Anchor = AnchorStyles.None;
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(0x15, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x157, 0x5f);
            this.label4.TabIndex = 0;
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x87, 0x89);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.panel4.Controls.Add(this.button2);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(3, 0x1f1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x20e, 0x34);
            this.panel4.TabIndex = 1;
            this.button2.Anchor = AnchorStyles.Right;
            this.button2.BackColor = Color.White;
            this.button2.Cursor = Cursors.Hand;
            this.button2.FlatAppearance.BorderColor = Color.Gainsboro;
            this.button2.FlatAppearance.BorderSize = 2;
            this.button2.FlatStyle = FlatStyle.Standard;
            this.button2.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button2.Location = new Point(0x174, 4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x8a, 0x27);
            this.button2.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            base.Name = "ActivationFailure";
            base.Size = new Size(520, 260);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel4.ResumeLayout(false);
            base.ResumeLayout(false);
        }

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs args)
		{
            // CheckActivation is called again on every click, and its Key becomes the key query
            // value.
            RennoVo.Lib.ExternalProgram.LaunchProgram("http://www.licensing.example/vendor/app/requestLicenseExpansion.htm?key=" + Activation.ActivationInstance.CheckActivation().Key);
		}
	}
}
