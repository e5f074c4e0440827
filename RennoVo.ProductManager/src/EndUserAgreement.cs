using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public class EndUserAgreement : UserControl
    {
        private Label m_Header;

        private RichTextBox m_LicenseAgreement;

        private CheckBox m_AcceptLicense;

        private Button m_Continue;

        private Label m_Footer;

        private Button m_Cancel;

        private Panel m_TextBoxBackground;

        private Label m_InactivationDescription;

        private Panel m_HeaderBorder;
        /// <summary>
        /// Raised on Continue clicks. Continue also carries DialogResult.OK, so a modal host form
        /// closes with OK.
        /// </summary>
        public event MethodInvoker OnContinueClicked;

        public EndUserAgreement()
        {
            this.InitializeComponent();
            this.m_Header.Text = "License Agreement";
            this.m_InactivationDescription.Text = "To inactivate the RennoVo License please accept terms and conditions";
            this.m_AcceptLicense.Text = "I accept the terms in the license agreement";
            this.m_Footer.Text = "* Please read the End User License Agreement before you click \"Continue\" to accept the license terms.";
            // Agree reads the checkbox, which is unchecked after InitializeComponent, so Continue
            // starts disabled.
            this.m_AcceptLicense.Checked = this.Agree;
            this.m_Continue.Enabled = this.Agree;
            // This uses Click, not CheckedChanged, so setting Checked from code never reaches this
            // handler. The Agree setter updates the button itself for that reason.
            this.m_AcceptLicense.Click += new EventHandler(this.m_AcceptLicense_Click);
            // Filling the panel with its 1-pixel padding leaves a one-pixel grey frame around the
            // text.
            this.m_LicenseAgreement.Dock = DockStyle.Fill;
            this.m_Continue.Click += new EventHandler(this.m_Install_Click);
            this.m_Cancel.Click += new EventHandler(this.m_Cancel_Click);
            // Re-syncs Continue with the checkbox whenever it gains focus, catching changes that
            // bypassed Click.
            this.m_Continue.GotFocus += new EventHandler(this.CheckAgreement);
        }

        public bool Agree
        {
            get
            {
                return this.m_AcceptLicense.Checked;
            }
            set
            {
                this.m_AcceptLicense.Checked = value;
                this.m_Continue.Enabled = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_Header = new Label();
            this.m_AcceptLicense = new CheckBox();
            this.m_Continue = new Button();
            this.m_Footer = new Label();
            this.m_LicenseAgreement = new RichTextBox();
            this.m_Cancel = new Button();
            this.m_TextBoxBackground = new Panel();
            this.m_InactivationDescription = new Label();
            this.m_HeaderBorder = new Panel();
            this.m_TextBoxBackground.SuspendLayout();
            this.SuspendLayout();
            this.m_Header.AutoSize = true;
            this.m_Header.Font = new Font("Microsoft Sans Serif", 18.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.m_Header.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_Header.Location = new Point(12, 12);
            this.m_Header.Margin = new Padding(3);
            this.m_Header.Name = "m_Header";
            this.m_Header.Size = new Size(181, 29);
            this.m_Header.TabIndex = 0;
            this.m_Header.Text = "License Agreement";
            this.m_AcceptLicense.AutoSize = true;
            this.m_AcceptLicense.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_AcceptLicense.Location = new Point(15, 237);
            this.m_AcceptLicense.Margin = new Padding(3, 10, 3, 3);
            this.m_AcceptLicense.Name = "m_AcceptLicense";
            this.m_AcceptLicense.Size = new Size(194, 17);
            this.m_AcceptLicense.TabIndex = 1;
            this.m_AcceptLicense.Text = "I accept the terms in the license agreement";
            this.m_AcceptLicense.UseVisualStyleBackColor = true;
            this.m_Continue.AutoSize = true;
            this.m_Continue.Cursor = Cursors.Hand;
            this.m_Continue.DialogResult = DialogResult.OK;
            this.m_Continue.Enabled = false;
            this.m_Continue.FlatStyle = FlatStyle.System;
            this.m_Continue.Location = new Point(284, 289);
            this.m_Continue.Margin = new Padding(3, 7, 3, 3);
            this.m_Continue.Name = "m_Continue";
            this.m_Continue.Size = new Size(75, 23);
            this.m_Continue.TabIndex = 4;
            this.m_Continue.Text = "&Continue";
            this.m_Continue.TextAlign = ContentAlignment.MiddleRight;
            this.m_Continue.UseVisualStyleBackColor = true;
            this.m_Footer.AutoSize = true;
            this.m_Footer.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_Footer.Location = new Point(12, 316);
            this.m_Footer.Margin = new Padding(3);
            this.m_Footer.Name = "m_Footer";
            this.m_Footer.Padding = new Padding(0, 0, 0, 5);
            this.m_Footer.Size = new Size(349, 26);
            this.m_Footer.TabIndex = 5;
            this.m_Footer.Text = "* Please read the End User License Agreement before you click \"Continue\" to accept the license terms.";
            this.m_LicenseAgreement.BorderStyle = BorderStyle.None;
            this.m_LicenseAgreement.Cursor = Cursors.Arrow;
            this.m_LicenseAgreement.Location = new Point(1, 1);
            this.m_LicenseAgreement.Margin = new Padding(3, 7, 3, 3);
            this.m_LicenseAgreement.Name = "m_LicenseAgreement";
            this.m_LicenseAgreement.ReadOnly = true;
            this.m_LicenseAgreement.Size = new Size(343, 195);
            this.m_LicenseAgreement.TabIndex = 6;
            this.m_LicenseAgreement.TabStop = false;
            this.m_LicenseAgreement.Text = "";
            this.m_Cancel.AutoSize = true;
            this.m_Cancel.Cursor = Cursors.Hand;
            this.m_Cancel.DialogResult = DialogResult.Cancel;
            this.m_Cancel.FlatStyle = FlatStyle.System;
            this.m_Cancel.Location = new Point(363, 289);
            this.m_Cancel.Margin = new Padding(3, 7, 3, 3);
            this.m_Cancel.Name = "m_Cancel";
            this.m_Cancel.Size = new Size(54, 23);
            this.m_Cancel.TabIndex = 8;
            this.m_Cancel.Text = "&Cancel";
            this.m_Cancel.TextAlign = ContentAlignment.MiddleRight;
            this.m_Cancel.UseVisualStyleBackColor = true;
            this.m_TextBoxBackground.BackColor = Color.FromArgb(224, 224, 224);
            this.m_TextBoxBackground.Controls.Add((Control)this.m_LicenseAgreement);
            this.m_TextBoxBackground.Location = new Point(12, 73);
            this.m_TextBoxBackground.Margin = new Padding(3, 7, 3, 3);
            this.m_TextBoxBackground.Name = "m_TextBoxBackground";
            this.m_TextBoxBackground.Padding = new Padding(1);
            this.m_TextBoxBackground.Size = new Size(405, 157);
            this.m_TextBoxBackground.TabIndex = 9;
            this.m_InactivationDescription.AutoSize = true;
            this.m_InactivationDescription.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_InactivationDescription.Location = new Point(12, 51);
            this.m_InactivationDescription.Margin = new Padding(3);
            this.m_InactivationDescription.Name = "m_InactivationDescription";
            this.m_InactivationDescription.Size = new Size(291, 16);
            this.m_InactivationDescription.TabIndex = 7;
            this.m_InactivationDescription.Text = "To inactivate the RennoVo License please accept the terms.";
            this.m_InactivationDescription.TextAlign = ContentAlignment.TopCenter;
            this.m_HeaderBorder.AccessibleName = "HeaderBorder";
            this.m_HeaderBorder.BackColor = Color.FromArgb(224, 224, 224);
            this.m_HeaderBorder.Location = new Point(12, 274);
            this.m_HeaderBorder.Margin = new Padding(3, 7, 3, 7);
            this.m_HeaderBorder.Name = "m_HeaderBorder";
            this.m_HeaderBorder.Size = new Size(405, 1);
            this.m_HeaderBorder.TabIndex = 10;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add((Control)this.m_HeaderBorder);
            this.Controls.Add((Control)this.m_InactivationDescription);
            this.Controls.Add((Control)this.m_TextBoxBackground);
            this.Controls.Add((Control)this.m_Cancel);
            this.Controls.Add((Control)this.m_Footer);
            this.Controls.Add((Control)this.m_Continue);
            this.Controls.Add((Control)this.m_AcceptLicense);
            this.Controls.Add((Control)this.m_Header);
            this.Name = nameof(EndUserAgreement);
            this.Size = new Size(431, 334);
            this.m_TextBoxBackground.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_Cancel_Click(object sender, EventArgs e)
        {
        }

        private void m_Install_Click(object sender, EventArgs e)
        {
            if (this.OnContinueClicked != null)
                this.OnContinueClicked();
        }

        private void m_AcceptLicense_Click(object sender, EventArgs e)
        {
            this.m_Continue.Enabled = this.m_AcceptLicense.Checked;
        }

        private void CheckAgreement(object sender, EventArgs e)
        {
            this.m_Continue.Enabled = this.Agree;
        }
    }
}
