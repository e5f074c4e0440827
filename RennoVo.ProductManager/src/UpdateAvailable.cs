/*
 * Shows an update notice inside a WarningPanel that fills the control: a gradient header with
 * logo, two titles, a read-only description, a scrollable read-only changelog, and a Download
 * button. Callers fill the changelog through the UpdateSearcherEventArgs setter, and they reach
 * the inner controls through the WarningPanel and DownloadButton getters. A close-button click
 * reaches them through OnDownloadClicked. The mouse-enter and leave handlers on the description
 * move focus away from it and clear the changelog's selection.
 */
namespace RennoVo.ProductManager
{
    using RennoVo.Classes;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Panel announcing an update. The changelog comes from UpdateSearcherEventArgs, and the
    /// warning panel's close button raises OnDownloadClicked.
    /// </summary>
    public class UpdateAvailable : UserControl
    {
        private IContainer components;
        private Panel _BackPanel;
        private TableLayoutPanel _ButtonsTable;
        private BadgedButton _DownloadButton;
        private EventHandler _CloseHandler;
        private PictureBox _ProductLogo;
        private PictureBox _SeperatorPicture;
        private Label _MainTitle;
        private Label _MainSubTitle;
        private PictureBox _ChangeLogBoderPanel;
        private WarningPanel _WarningPanel;
        private RichTextBox _ChangeLogTextBox;
        private Panel _ChangelogPanel;
        private RichTextBox _MainContentText;

        public event MethodInvoker OnDownloadClicked;

        public UpdateAvailable()
        {
            // This must run first, because it creates _WarningPanel, whose Close button is wired
            // just below.
            this.InitializeComponent();
            // Keeping the delegate in _CloseHandler lets the same instance be detached later with
            // -=.
            this._CloseHandler = new EventHandler(this._WarningPanelClose_Click);
            this._WarningPanel.Close.Click += this._CloseHandler;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A name of "RennoVo" gives the control text "RennoVo Update".
        /// </summary>
        public void SetApplicationName(string _name)
        {
            this.Text = _name + " Update";
        }

        /// <summary>
        /// Layout is suspended on each container while its properties are set, and resumed at the
        /// end. In the buttons table, the third column is a fixed 188 pixels and holds the download
        /// button, so the two 50% columns share the remaining width ahead of it. The border picture
        /// is added to _ChangelogPanel before the fill-docked text box, so it sits in front of the
        /// text box's top-left corner.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RennoVo.ProductManager.UpdateAvailable));
            this._BackPanel = new GradientPanel() { Angle = 90, StartColor = Color.FromArgb(0xf1, 0xf1, 0xf1), EndColor = Color.FromArgb(0xe6, 230, 230) };
            this._ProductLogo = new PictureBox();
            this._MainTitle = new Label();
            this._MainSubTitle = new Label();
            this._SeperatorPicture = new PictureBox();
            this._MainContentText = new RichTextBox();
            this._ChangelogPanel = new Panel();
            this._ChangeLogBoderPanel = new PictureBox();
            this._ChangeLogTextBox = new RichTextBox();
            this._ButtonsTable = new TableLayoutPanel();
            this._DownloadButton = new BadgedButton();
            this._WarningPanel = new WarningPanel();
            this._BackPanel.SuspendLayout();
            ((ISupportInitialize) this._ProductLogo).BeginInit();
            ((ISupportInitialize) this._SeperatorPicture).BeginInit();
            this._ChangelogPanel.SuspendLayout();
            ((ISupportInitialize) this._ChangeLogBoderPanel).BeginInit();
            this._ButtonsTable.SuspendLayout();
            this._WarningPanel.SuspendLayout();
            base.SuspendLayout();
            this._BackPanel.BackColor = Color.Transparent;
            this._BackPanel.BackgroundImage = (Image) resources.GetObject("_BackPanel.BackgroundImage");
            this._BackPanel.Controls.Add(this._ProductLogo);
            this._BackPanel.Controls.Add(this._MainTitle);
            this._BackPanel.Controls.Add(this._MainSubTitle);
            this._BackPanel.Controls.Add(this._SeperatorPicture);
            this._BackPanel.Controls.Add(this._MainContentText);
            this._BackPanel.Controls.Add(this._ChangelogPanel);
            this._BackPanel.Dock = DockStyle.Top;
            this._BackPanel.Location = new Point(0, 0);
            this._BackPanel.Name = "_BackPanel";
            this._ProductLogo.Image = (Image) resources.GetObject("_ProductLogo.Image");
            this._ProductLogo.Location = new Point(11, 5);
            this._ProductLogo.Name = "_ProductLogo";
            this._ProductLogo.Size = new Size(0x30, 0x30);
            this._ProductLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this._ProductLogo.TabStop = false;
            this._MainTitle.AutoSize = true;
            this._MainTitle.BackColor = Color.Transparent;
            this._MainTitle.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold);
            this._MainTitle.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this._MainTitle.Location = new Point(0x56, 0x13);
            this._MainTitle.Name = "_MainTitle";
            this._MainTitle.Size = new Size(0xea, 0x1a);
            this._MainTitle.Text = "Update available";
            this._MainSubTitle.AutoSize = true;
            this._MainSubTitle.BackColor = Color.Transparent;
            this._MainSubTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._MainSubTitle.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this._MainSubTitle.Location = new Point(0x56, 0x37);
            this._MainSubTitle.Name = "_MainSubTitle";
            this._MainSubTitle.Size = new Size(0x167, 0x15);
            this._MainSubTitle.Text = "An update is available, please install it soon.";
            this._SeperatorPicture.Image = (Image) resources.GetObject("_SeperatorPicture.Image");
            this._SeperatorPicture.Location = new Point(0x51, 0x78);
            this._SeperatorPicture.Name = "_SeperatorPicture";
            this._SeperatorPicture.Size = new Size(0x181, 11);
            this._SeperatorPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this._SeperatorPicture.TabStop = false;
            this._MainContentText.AccessibleRole = AccessibleRole.None;
            this._MainContentText.BorderStyle = BorderStyle.None;
            this._MainContentText.HideSelection = false;
            this._MainContentText.Location = new Point(0x51, 0x5f);
            this._MainContentText.Name = "_MainContentText";
            this._MainContentText.ReadOnly = true;
            this._MainContentText.ScrollBars = RichTextBoxScrollBars.None;
            this._MainContentText.Size = new Size(0x17d, 0x21);
            this._MainContentText.Text = "An update for the RennoVo software is available. This update can be downloaded automatically by clicking the “Download” button.";
            this._MainContentText.MouseEnter += new System.EventHandler(this._MainContentText_MouseEnter);
            this._MainContentText.Leave += new System.EventHandler(this._MainContentText_Leave);
            this._ChangelogPanel.BackColor = Color.Transparent;
            this._ChangelogPanel.Controls.Add(this._ChangeLogBoderPanel);
            this._ChangelogPanel.Controls.Add(this._ChangeLogTextBox);
            this._ChangelogPanel.Location = new Point(0x51, 0x7f);
            this._ChangelogPanel.Name = "_ChangelogPanel";
            this._ChangelogPanel.Size = new Size(0x17d, 220);
            this._ChangeLogBoderPanel.BackgroundImage = (Image) resources.GetObject("_ChangeLogBoderPanel.BackgroundImage");
            this._ChangeLogBoderPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this._ChangeLogBoderPanel.Location = new Point(15, 0);
            this._ChangeLogBoderPanel.Name = "_ChangeLogBoderPanel";
            this._ChangeLogBoderPanel.Size = new Size(230, 20);
            this._ChangeLogTextBox.AccessibleRole = AccessibleRole.None;
            this._ChangeLogTextBox.BackColor = Color.White;
            this._ChangeLogTextBox.BorderStyle = BorderStyle.None;
            this._ChangeLogTextBox.Dock = DockStyle.Fill;
            this._ChangeLogTextBox.Location = new Point(0, 0);
            this._ChangeLogTextBox.Name = "_ChangeLogTextBox";
            this._ChangeLogTextBox.ReadOnly = true;
            this._ChangeLogTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
            this._ChangeLogTextBox.ShortcutsEnabled = false;
            this._ChangeLogTextBox.Size = new Size(0x17d, 220);
            this._ChangeLogTextBox.Text = "";
            this._ButtonsTable.AutoSize = true;
            this._ButtonsTable.ColumnCount = 3;
            this._ButtonsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this._ButtonsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this._ButtonsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 188f));
            this._ButtonsTable.Controls.Add(this._DownloadButton, 2, 0);
            this._ButtonsTable.Location = new Point(0x16f, 0xf3);
            this._ButtonsTable.Name = "_ButtonsTable";
            this._ButtonsTable.RowCount = 1;
            this._ButtonsTable.RowStyles.Add(new RowStyle());
            this._ButtonsTable.Size = new Size(300, 0x1a);
            this._ButtonsTable.TabIndex = 0x15;
            this._DownloadButton.BackgroundImage = (Image) resources.GetObject("_DownloadButton.BackgroundImage");
            this._DownloadButton.BackgroundImageLayout = ImageLayout.Stretch;
            this._DownloadButton.Cursor = Cursors.Hand;
            this._DownloadButton.FlatAppearance.BorderSize = 0;
            this._DownloadButton.FlatStyle = FlatStyle.Flat;
            this._DownloadButton.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this._DownloadButton.ForeColor = Color.White;
            this._DownloadButton.Location = new Point(0xe8, 3);
            this._DownloadButton.Name = "_DownloadButton";
            this._DownloadButton.Size = new Size(110, 0x19);
            this._DownloadButton.Text = "Download...";
            this._DownloadButton.TextAlign = ContentAlignment.TopCenter;
            this._DownloadButton.UseVisualStyleBackColor = true;
            this._WarningPanel.BackColor = Color.Transparent;
            this._WarningPanel.Controls.Add(this._ButtonsTable);
            this._WarningPanel.Controls.Add(this._BackPanel);
            this._WarningPanel.Dock = DockStyle.Fill;
            this._WarningPanel.Location = new Point(0, 0);
            this._WarningPanel.Name = "_WarningPanel";
            this._WarningPanel.SetNewWarningColors(Color.FromArgb(0xf2, 0xf2, 0xf2), Color.FromArgb(0x40, 0x40, 0x40), Color.FromArgb(0x90, 0x90, 0x90));
            this._WarningPanel.Size = new Size(480, 0x138);
            this._WarningPanel.SubTitle = "Thank you for using RennoVo!";
            this._WarningPanel.Title = "RennoVo";
            this._WarningPanel.UsePredefinedColors = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this._WarningPanel);
            base.Name = "UpdateAvailable";
            this._BackPanel.ResumeLayout(false);
            this._BackPanel.PerformLayout();
            ((ISupportInitialize) this._ProductLogo).EndInit();
            ((ISupportInitialize) this._SeperatorPicture).EndInit();
            this._ChangelogPanel.ResumeLayout(false);
            ((ISupportInitialize) this._ChangeLogBoderPanel).EndInit();
            this._ButtonsTable.ResumeLayout(false);
            this._ButtonsTable.PerformLayout();
            this._WarningPanel.ResumeLayout(false);
            this._WarningPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        private void SetDefaultChangelog()
        {
            this._ChangeLogTextBox.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss Microsoft Sans Serif;}}\uc1\pard\tx720\tx1440\tx2160\tx2880\tx3600\tx4320\tx5040\tx5760\tx6480\tx7200\tx7920\tx8640\f0 {\rtf1\fbidis\ansi\ansicpg1252\deff0\deflang1052{\fonttbl{\f0\fswiss\fcharset0\fprq2{\*\panose 020b0604} Microsoft Sans Serif;}}\viewkind4\uc1\pard\f0\fs17 This version includes bugfixes and improvements~:\par ~ \par }}";
        }

        private void _WarningPanelClose_Click(object sender, EventArgs e)
        {
            // The event is invoked without a null check, so a handler must be attached before the
            // close button is clicked.
            this.OnDownloadClicked();
        }

        /// <summary>
        /// Moving focus to the changelog panel makes the content text raise Leave if it had focus.
        /// </summary>
        private void _MainContentText_MouseEnter(object sender, EventArgs e)
        {
            this._ChangelogPanel.Focus();
        }

        /// <summary>
        /// Runs when the content text loses focus, and clears any selection left in the changelog
        /// box.
        /// </summary>
        private void _MainContentText_Leave(object sender, EventArgs e)
        {
            this._ChangeLogTextBox.SelectionLength = 0;
        }

        /// <summary>
        /// Write-only. Each set replaces the whole changelog, and the Rtf setter rejects text that
        /// is not valid RTF.
        /// </summary>
        public UpdateSearcherEventArgs UpdateSearcherEventArgs
        {
            set
            {
                this._ChangeLogTextBox.Rtf = value.Changelog;
            }
        }

        public Control WarningPanel
        {
            get
            {
                return this._WarningPanel;
            }
        }

        public Control DownloadButton
        {
            get
            {
                return this._DownloadButton;
            }
        }
    }
}
