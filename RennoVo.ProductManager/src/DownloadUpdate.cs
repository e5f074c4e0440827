using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public class DownloadUpdate : UserControl
    {
        private Label m_Header;

        private Button m_Cancel;

        private Label m_Footer;

        private ProgressBar m_Progress;

        private Panel m_FileNameBorder;

        private Label m_ProgressValue;

        private Label m_CurrentDownloadLabel;

        private TextBox m_CurrentDownload;

        private Panel m_SpeedBorder;

        private Label m_DownloadSpeed;

        private Label m_DownloadSpeedLabel;

        private Panel m_ProgressBorder;

        public DownloadUpdate()
        {
            this.InitializeComponent();
            // These assignments replace the texts InitializeComponent set, so edit the shown
            // wording here.
            this.m_Header.Text = "Downloading update files";
            this.m_Footer.Text = "Your opperating system, as also some available updates to applications running on this computer, are in progress of being downloaded and will appear in a few seconds. Please wait...";
            this.m_CurrentDownloadLabel.Text = "Current Download";
        }

        /// <summary>
        /// The bar starts in Marquee style, which ignores Value. Callers must switch Style to show
        /// real progress. Maximum is 1000, so 42.5% is Value 425.
        /// </summary>
        public ProgressBar ProgressBar
        {
            get
            {
                return this.m_Progress;
            }
        }

        /// <summary>
        /// Stop starts disabled. Setting a file name is the only step here that enables it.
        /// </summary>
        public string FileName
        {
            set
            {
                this.m_CurrentDownload.Text = value;
                this.m_Cancel.Enabled = true;
            }
        }

        public string PercentageProgressText
        {
            set
            {
                this.m_ProgressValue.Text = value;
            }
        }

        public string Host
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_Header = new Label();
            this.m_Cancel = new Button();
            this.m_Footer = new Label();
            this.m_Progress = new ProgressBar();
            this.m_FileNameBorder = new Panel();
            this.m_CurrentDownload = new TextBox();
            this.m_ProgressValue = new Label();
            this.m_CurrentDownloadLabel = new Label();
            this.m_SpeedBorder = new Panel();
            this.m_DownloadSpeed = new Label();
            this.m_DownloadSpeedLabel = new Label();
            this.m_ProgressBorder = new Panel();
            this.m_FileNameBorder.SuspendLayout();
            this.m_SpeedBorder.SuspendLayout();
            this.m_ProgressBorder.SuspendLayout();
            this.SuspendLayout();
            this.m_Header.AutoSize = true;
            this.m_Header.Font = new Font("Microsoft Sans Serif", 18.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.m_Header.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_Header.Location = new Point(12, 12);
            this.m_Header.Margin = new Padding(3);
            this.m_Header.Name = "m_Header";
            this.m_Header.Size = new Size(322, 29);
            this.m_Header.TabIndex = 0;
            this.m_Header.Text = "Downloading update files";
            this.m_Cancel.AutoSize = true;
            this.m_Cancel.Cursor = Cursors.Hand;
            this.m_Cancel.DialogResult = DialogResult.Cancel;
            this.m_Cancel.Enabled = false;
            this.m_Cancel.FlatStyle = FlatStyle.System;
            this.m_Cancel.Location = new Point(345, 139);
            this.m_Cancel.Margin = new Padding(3, 7, 3, 3);
            this.m_Cancel.Name = "m_Cancel";
            this.m_Cancel.Size = new Size(39, 23);
            this.m_Cancel.TabIndex = 4;
            this.m_Cancel.Text = "Stop";
            this.m_Cancel.TextAlign = ContentAlignment.MiddleRight;
            this.m_Cancel.UseVisualStyleBackColor = true;
            this.m_Cancel.Click += new EventHandler(this.m_Cancel_Click);
            this.m_Footer.AutoSize = true;
            this.m_Footer.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_Footer.Location = new Point(12, 51);
            this.m_Footer.Margin = new Padding(3);
            this.m_Footer.Name = "m_Footer";
            this.m_Footer.Padding = new Padding(0, 0, 0, 5);
            this.m_Footer.Size = new Size(237, 21);
            this.m_Footer.TabIndex = 5;
            this.m_Footer.Text = "Your opperating system was successfully initialized";
            this.m_Footer.TextAlign = ContentAlignment.TopCenter;
            this.m_Progress.Location = new Point(2, 2);
            this.m_Progress.MarqueeAnimationSpeed = 1;
            this.m_Progress.Maximum = 1000;
            this.m_Progress.Name = "m_Progress";
            this.m_Progress.Size = new Size(335, 16);
            this.m_Progress.Style = ProgressBarStyle.Marquee;
            this.m_Progress.TabIndex = 7;
            this.m_FileNameBorder.BackColor = Color.FromArgb(224, 224, 224);
            this.m_FileNameBorder.Controls.Add((Control)this.m_CurrentDownload);
            this.m_FileNameBorder.Location = new Point(151, 82);
            this.m_FileNameBorder.Margin = new Padding(3, 10, 3, 10);
            this.m_FileNameBorder.Name = "m_FileNameBorder";
            this.m_FileNameBorder.Padding = new Padding(1);
            this.m_FileNameBorder.Size = new Size(232, 22);
            this.m_FileNameBorder.TabIndex = 10;
            this.m_CurrentDownload.BackColor = SystemColors.Window;
            this.m_CurrentDownload.BorderStyle = BorderStyle.None;
            this.m_CurrentDownload.Dock = DockStyle.Fill;
            this.m_CurrentDownload.ForeColor = Color.DarkSlateGray;
            this.m_CurrentDownload.Location = new Point(1, 1);
            this.m_CurrentDownload.Name = "m_CurrentDownload";
            this.m_CurrentDownload.ReadOnly = true;
            this.m_CurrentDownload.Size = new Size(230, 16);
            this.m_CurrentDownload.TabIndex = 0;
            this.m_CurrentDownload.Text = "RennoVo_Support_File_V1.0.0.0_Filename_v3.0.0.2.txt";
            this.m_ProgressValue.AutoSize = true;
            this.m_ProgressValue.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_ProgressValue.Location = new Point(348, 14);
            this.m_ProgressValue.Margin = new Padding(3);
            this.m_ProgressValue.Name = "m_ProgressValue";
            this.m_ProgressValue.Size = new Size(36, 16);
            this.m_ProgressValue.TabIndex = 12;
            this.m_ProgressValue.Text = "Press \"Start\" to download update packages and start installation. Please do not turn off your computer and do not close the application while the download is in process.";
            this.m_ProgressValue.TextAlign = ContentAlignment.TopCenter;
            this.m_CurrentDownloadLabel.AutoSize = true;
            this.m_CurrentDownloadLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_CurrentDownloadLabel.Location = new Point(12, 92);
            this.m_CurrentDownloadLabel.Margin = new Padding(3);
            this.m_CurrentDownloadLabel.Name = "m_CurrentDownloadLabel";
            this.m_CurrentDownloadLabel.Size = new Size(98, 16);
            this.m_CurrentDownloadLabel.TabIndex = 16;
            this.m_CurrentDownloadLabel.Text = "Current Download";
            this.m_CurrentDownloadLabel.TextAlign = ContentAlignment.TopCenter;
            this.m_SpeedBorder.BackColor = Color.FromArgb(224, 224, 224);
            this.m_SpeedBorder.Controls.Add((Control)this.m_DownloadSpeed);
            this.m_SpeedBorder.Location = new Point(51, 111);
            this.m_SpeedBorder.Margin = new Padding(3, 5, 3, 5);
            this.m_SpeedBorder.Name = "m_SpeedBorder";
            this.m_SpeedBorder.Padding = new Padding(1);
            this.m_SpeedBorder.Size = new Size(332, 21);
            this.m_SpeedBorder.TabIndex = 10;
            this.m_DownloadSpeed.BackColor = SystemColors.Window;
            this.m_DownloadSpeed.BorderStyle = BorderStyle.None;
            this.m_DownloadSpeed.Dock = DockStyle.Fill;
            this.m_DownloadSpeed.ForeColor = Color.DarkSlateGray;
            this.m_DownloadSpeed.Location = new Point(1, 1);
            this.m_DownloadSpeed.Name = "m_DownloadSpeed";
            this.m_DownloadSpeed.Size = new Size(330, 16);
            this.m_DownloadSpeed.TabIndex = 0;
            this.m_DownloadSpeed.TextAlign = ContentAlignment.MiddleRight;
            this.m_DownloadSpeedLabel.AutoSize = true;
            this.m_DownloadSpeedLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_DownloadSpeedLabel.Location = new Point(12, 114);
            this.m_DownloadSpeedLabel.Margin = new Padding(3);
            this.m_DownloadSpeedLabel.Name = "m_DownloadSpeedLabel";
            this.m_DownloadSpeedLabel.Size = new Size(33, 16);
            this.m_DownloadSpeedLabel.TabIndex = 20;
            this.m_DownloadSpeedLabel.Text = "Speed";
            this.m_DownloadSpeedLabel.TextAlign = ContentAlignment.TopCenter;
            this.m_ProgressBorder.BackColor = Color.FromArgb(224, 224, 224);
            this.m_ProgressBorder.Controls.Add((Control)this.m_Progress);
            this.m_ProgressBorder.Controls.Add((Control)this.m_ProgressValue);
            this.m_ProgressBorder.Location = new Point(15, 142);
            this.m_ProgressBorder.Margin = new Padding(3, 10, 3, 10);
            this.m_ProgressBorder.Name = "m_ProgressBorder";
            this.m_ProgressBorder.Padding = new Padding(1);
            this.m_ProgressBorder.Size = new Size(366, 20);
            this.m_ProgressBorder.TabIndex = 10;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add((Control)this.m_ProgressBorder);
            this.Controls.Add((Control)this.m_DownloadSpeedLabel);
            this.Controls.Add((Control)this.m_SpeedBorder);
            this.Controls.Add((Control)this.m_CurrentDownloadLabel);
            this.Controls.Add((Control)this.m_FileNameBorder);
            this.Controls.Add((Control)this.m_Cancel);
            this.Controls.Add((Control)this.m_Footer);
            this.Controls.Add((Control)this.m_Header);
            this.Name = nameof(DownloadUpdate);
            this.Size = new Size(394, 232);
            this.m_FileNameBorder.ResumeLayout(false);
            this.m_FileNameBorder.PerformLayout();
            this.m_SpeedBorder.ResumeLayout(false);
            this.m_SpeedBorder.PerformLayout();
            this.m_ProgressBorder.ResumeLayout(false);
            this.m_ProgressBorder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetApplicationName(string _name)
        {
        }

        private void m_Cancel_Click(object sender, EventArgs e)
        {
        }
    }
}
