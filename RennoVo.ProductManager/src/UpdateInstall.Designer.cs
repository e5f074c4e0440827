using System.Drawing;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public partial class UpdateInstall
    {
        /// <summary>
        /// The texts below are the defaults shown until SetApplicationName replaces the greeting,
        /// the introduction and the details. The install label is clickable.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerLabel = new Label();
            this.greetingLabel = new Label();
            this.introLabel = new Label();
            this.sourceLabel = new Label();
            this.sourceLinkLabel = new LinkLabel();
            this.detailsTextBox = new TextBox();
            this.installLabel = new Label();
            this.hintLabel = new Label();
            this.SuspendLayout();
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.headerLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.headerLabel.Location = new Point(12, 8);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = "Ready to install";
            this.greetingLabel.AutoSize = true;
            this.greetingLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.greetingLabel.Location = new Point(12, 32);
            this.greetingLabel.Name = "greetingLabel";
            this.greetingLabel.TabIndex = 1;
            this.greetingLabel.Text = "Hi,";
            this.introLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.introLabel.Location = new Point(12, 50);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new Size(456, 16);
            this.introLabel.TabIndex = 2;
            this.introLabel.Text = "a recent update is available and ready for download from:";
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.sourceLabel.Location = new Point(12, 70);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.TabIndex = 3;
            this.sourceLabel.Text = "Source:";
            this.sourceLinkLabel.Location = new Point(70, 70);
            this.sourceLinkLabel.Name = "sourceLinkLabel";
            this.sourceLinkLabel.Size = new Size(398, 16);
            this.sourceLinkLabel.TabIndex = 4;
            this.sourceLinkLabel.TabStop = true;
            this.sourceLinkLabel.Text = "update server";
            this.detailsTextBox.BackColor = SystemColors.Window;
            this.detailsTextBox.ForeColor = Color.FromArgb(64, 64, 64);
            this.detailsTextBox.Location = new Point(12, 92);
            this.detailsTextBox.Multiline = true;
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.ScrollBars = ScrollBars.Vertical;
            this.detailsTextBox.Size = new Size(456, 120);
            this.detailsTextBox.TabIndex = 5;
            this.detailsTextBox.Text = "The update uninstalls the current version and then installs the new one; data and settings are kept.";
            this.installLabel.AutoSize = true;
            this.installLabel.Cursor = Cursors.Hand;
            this.installLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold | FontStyle.Underline);
            this.installLabel.ForeColor = Color.RoyalBlue;
            this.installLabel.Location = new Point(12, 220);
            this.installLabel.Name = "installLabel";
            this.installLabel.TabIndex = 6;
            this.installLabel.Text = "Install the update now";
            this.installLabel.Click += new System.EventHandler(this.InstallLabelClick);
            this.hintLabel.AutoSize = true;
            this.hintLabel.ForeColor = Color.Gray;
            this.hintLabel.Location = new Point(12, 242);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.TabIndex = 7;
            this.hintLabel.Text = "Administrator rights are required to install the update.";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.installLabel);
            this.Controls.Add(this.detailsTextBox);
            this.Controls.Add(this.sourceLinkLabel);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.introLabel);
            this.Controls.Add(this.greetingLabel);
            this.Controls.Add(this.headerLabel);
            this.Name = "UpdateInstall";
            this.Size = new Size(480, 275);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
