using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoVo.ProductManager.Properties;

namespace RennoVo.ProductManager
{
    public partial class UpdateManager
    {
        private UpdateForm updateForm;
        private UpdateAvailable availablePanel;
        private DownloadUpdate downloadPanel;
        private UpdateFailure failurePanel;

        /// <summary>
        /// The window: a white header with logo and title, a one-pixel separator, the status area
        /// with a marquee bar, the download and install panels over the status area, and a footer
        /// with the Close button; the available and failure panels (hidden until shown) fill it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.updateForm = new UpdateForm();
            this.mainPanel = new Panel();
            this.headerPanel = new Panel();
            this.logoPictureBox = new PictureBox();
            this.titleLabel = new Label();
            this.separatorLabel = new Label();
            this.progressPanel = new Panel();
            this.statusLabel = new Label();
            this.progressBar = new ProgressBar();
            this.detailsLabel = new Label();
            this.installPanel = new UpdateInstall();
            this.availablePanel = new UpdateAvailable();
            this.downloadPanel = new DownloadUpdate();
            this.failurePanel = new UpdateFailure();
            this.footerPanel = new Panel();
            this.closeButton = new Button();
            this.updateForm.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((ISupportInitialize)this.logoPictureBox).BeginInit();
            this.progressPanel.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.mainPanel.Controls.Add(this.availablePanel);
            this.mainPanel.Controls.Add(this.failurePanel);
            this.mainPanel.Controls.Add(this.downloadPanel);
            this.mainPanel.Controls.Add(this.installPanel);
            this.mainPanel.Controls.Add(this.progressPanel);
            this.mainPanel.Controls.Add(this.separatorLabel);
            this.mainPanel.Controls.Add(this.headerPanel);
            this.mainPanel.Controls.Add(this.footerPanel);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new Size(480, 380);
            this.mainPanel.TabIndex = 1;
            this.headerPanel.BackColor = Color.White;
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.logoPictureBox);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(480, 60);
            this.headerPanel.TabIndex = 0;
            ((PictureBox)this.logoPictureBox).Image = Resources.logo_web_48;
            this.logoPictureBox.Location = new Point(6, 6);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size(48, 48);
            ((PictureBox)this.logoPictureBox).SizeMode = PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabStop = false;
            ((Label)this.titleLabel).AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.titleLabel.Location = new Point(66, 17);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Update";
            this.separatorLabel.BackColor = Color.FromArgb(224, 224, 224);
            this.separatorLabel.Dock = DockStyle.Top;
            this.separatorLabel.Location = new Point(0, 60);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new Size(480, 1);
            this.separatorLabel.TabIndex = 1;
            this.progressPanel.Controls.Add(this.detailsLabel);
            this.progressPanel.Controls.Add(this.progressBar);
            this.progressPanel.Controls.Add(this.statusLabel);
            this.progressPanel.Dock = DockStyle.Fill;
            this.progressPanel.Location = new Point(0, 61);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new Size(480, 275);
            this.progressPanel.TabIndex = 2;
            this.statusLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
            this.statusLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.statusLabel.Location = new Point(12, 16);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(456, 20);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = "Searching for updates...";
            this.progressBar.Location = new Point(12, 44);
            ((ProgressBar)this.progressBar).MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(456, 18);
            ((ProgressBar)this.progressBar).Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            this.detailsLabel.ForeColor = Color.FromArgb(64, 64, 64);
            this.detailsLabel.Location = new Point(12, 72);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Size = new Size(456, 60);
            this.detailsLabel.TabIndex = 2;
            this.detailsLabel.Text = "";
            this.installPanel.Dock = DockStyle.Fill;
            this.installPanel.Location = new Point(0, 61);
            this.installPanel.Name = "installPanel";
            this.installPanel.Size = new Size(480, 275);
            this.installPanel.TabIndex = 3;
            this.installPanel.Visible = false;
            ((UpdateInstall)this.installPanel).OnInstallClicked += new MethodInvoker(this.StartDownloadedFile);
            this.downloadPanel.Dock = DockStyle.Fill;
            this.downloadPanel.Name = "downloadPanel";
            this.downloadPanel.Visible = false;
            this.availablePanel.Dock = DockStyle.Fill;
            this.availablePanel.Name = "availablePanel";
            this.availablePanel.Visible = false;
            this.availablePanel.OnDownloadClicked += new MethodInvoker(this.updateForm.Close);
            this.failurePanel.Dock = DockStyle.Fill;
            this.failurePanel.Name = "failurePanel";
            this.failurePanel.Visible = false;
            this.footerPanel.Controls.Add(this.closeButton);
            this.footerPanel.Dock = DockStyle.Bottom;
            this.footerPanel.Location = new Point(0, 336);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new Size(480, 44);
            this.footerPanel.TabIndex = 4;
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeButton.Cursor = Cursors.Hand;
            ((Button)this.closeButton).FlatStyle = FlatStyle.System;
            this.closeButton.Location = new Point(378, 10);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(90, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            ((Button)this.closeButton).UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
            this.updateForm.ClientSize = new Size(480, 380);
            this.updateForm.Controls.Add(this.mainPanel);
            // The form's own content panel fills the same area; the main panel goes in front.
            this.updateForm.Controls.SetChildIndex(this.mainPanel, 0);
            this.updateForm.Text = "Update";
            this.updateForm.FormClosing += new FormClosingEventHandler(this.UpdateFormClosing);
            this.components.Add(this.updateForm);
            this.footerPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            ((ISupportInitialize)this.logoPictureBox).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.updateForm.ResumeLayout(false);
        }
    }
}
