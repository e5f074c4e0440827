/*
 * Builds the update-failure panel: a gradient header with logo, the "Update failed!" title, a
 * subtitle and a separator, plus an OK button in a three-column table, all inside a WarningPanel
 * that fills the control. The constructor builds the controls before hooking the warning panel's
 * Close button, since that button exists only after InitializeComponent.
 */
namespace RennoVo.ProductManager
{
    using RennoVo.Classes;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class UpdateFailure : UserControl
    {
        private IContainer components;
        private Panel _BackPanel;
        private TableLayoutPanel _ButtonsTable;
        private BadgedButton _OkButton;
        private EventHandler _CloseHandler;
        private PictureBox _ProductLogo;
        private Label _MainTitle;
        private Label _MainSubTitle;
        private PictureBox _SeperatorPicture;
        private WarningPanel _WarningPanel;

        /// <summary>
        /// Same close wiring as UpdateAvailable. The delegate kept in _CloseHandler can be detached
        /// with -=.
        /// </summary>
        public UpdateFailure()
        {
            this.InitializeComponent();
            this._CloseHandler = new EventHandler(this._WarningPanelClose_Click);
            this._WarningPanel.Close.Click += this._CloseHandler;
        }

        /// <summary>
        /// The container's components are disposed only when called with disposing true, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Appends " Update" to the given name and sets the result as the control's Text.
        /// </summary>
        public void SetApplicationName(string _name)
        {
            this.Text = _name + " Update";
        }

        /// <summary>
        /// _ButtonsTable is added to _BackPanel and then to _WarningPanel. A control has one
        /// parent, so the later add moves it to _WarningPanel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RennoVo.ProductManager.UpdateFailure));
            this._BackPanel = new GradientPanel() { Angle = 90, StartColor = Color.FromArgb(0xf1, 0xf1, 0xf1), EndColor = Color.FromArgb(0xe6, 230, 230) };
            this._ProductLogo = new PictureBox();
            this._MainTitle = new Label();
            this._MainSubTitle = new Label();
            this._SeperatorPicture = new PictureBox();
            this._ButtonsTable = new TableLayoutPanel();
            this._OkButton = new BadgedButton();
            this._WarningPanel = new WarningPanel();
            this._BackPanel.SuspendLayout();
            ((ISupportInitialize) this._ProductLogo).BeginInit();
            ((ISupportInitialize) this._SeperatorPicture).BeginInit();
            this._ButtonsTable.SuspendLayout();
            base.SuspendLayout();
            this._BackPanel.BackColor = Color.Transparent;
            this._BackPanel.BackgroundImage = (Image) manager.GetObject("_BackPanel.BackgroundImage");
            this._BackPanel.Controls.Add(this._ProductLogo);
            this._BackPanel.Controls.Add(this._MainTitle);
            this._BackPanel.Controls.Add(this._MainSubTitle);
            this._BackPanel.Controls.Add(this._SeperatorPicture);
            this._BackPanel.Controls.Add(this._ButtonsTable);
            this._BackPanel.Dock = DockStyle.Top;
            this._BackPanel.Location = new Point(0, 0);
            this._BackPanel.Name = "_BackPanel";
            this._ProductLogo.Image = (Image) manager.GetObject("_ProductLogo.Image");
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
            this._MainTitle.Size = new Size(0xde, 0x1a);
            this._MainTitle.Text = "Update failed!";
            this._MainSubTitle.AutoSize = true;
            this._MainSubTitle.BackColor = Color.Transparent;
            this._MainSubTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._MainSubTitle.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this._MainSubTitle.Location = new Point(0x56, 0x37);
            this._MainSubTitle.Name = "_MainSubTitle";
            this._MainSubTitle.Size = new Size(0x167, 0x15);
            this._MainSubTitle.Text = "An error has occurred while processing automatic update.";
            this._SeperatorPicture.Image = (Image) manager.GetObject("_SeperatorPicture.Image");
            this._SeperatorPicture.Location = new Point(0x4e, 0x66);
            this._SeperatorPicture.Name = "_SeperatorPicture";
            this._SeperatorPicture.Size = new Size(0x181, 11);
            this._SeperatorPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this._SeperatorPicture.TabStop = false;
            this._ButtonsTable.AutoSize = true;
            this._ButtonsTable.ColumnCount = 3;
            this._ButtonsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this._ButtonsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this._ButtonsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 212f));
            this._ButtonsTable.Controls.Add(this._OkButton, 2, 0);
            this._ButtonsTable.Location = new Point(0x172, 0xde);
            this._ButtonsTable.Name = "_ButtonsTable";
            this._ButtonsTable.RowCount = 1;
            this._ButtonsTable.RowStyles.Add(new RowStyle());
            this._ButtonsTable.Size = new Size(300, 0x1a);
            this._ButtonsTable.TabIndex = 0x15;
            this._OkButton.BackgroundImage = (Image) manager.GetObject("_OkButton.BackgroundImage");
            this._OkButton.BackgroundImageLayout = ImageLayout.Stretch;
            this._OkButton.Cursor = Cursors.Hand;
            this._OkButton.FlatAppearance.BorderSize = 0;
            this._OkButton.FlatStyle = FlatStyle.Flat;
            this._OkButton.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this._OkButton.ForeColor = Color.White;
            this._OkButton.Location = new Point(0xe8, 3);
            this._OkButton.Name = "_OkButton";
            this._OkButton.Size = new Size(110, 0x19);
            this._OkButton.Text = "OK";
            this._OkButton.TextAlign = ContentAlignment.TopCenter;
            this._OkButton.UseVisualStyleBackColor = true;
            this._WarningPanel.BackColor = Color.Transparent;
            this._WarningPanel.Controls.Add(this._ButtonsTable);
            this._WarningPanel.Controls.Add(this._BackPanel);
            this._WarningPanel.Dock = DockStyle.Fill;
            this._WarningPanel.Location = new Point(0, 0);
            this._WarningPanel.Name = "_WarningPanel";
            this._WarningPanel.SetNewWarningColors(Color.FromArgb(0xf2, 0xf2, 0xf2), Color.FromArgb(0x40, 0x40, 0x40), Color.FromArgb(0x90, 0x90, 0x90));
            this._WarningPanel.Size = new Size(480, 300);
            this._WarningPanel.SubTitle = "Thank you for using RennoVo!";
            this._WarningPanel.Title = "RennoVo";
            this._WarningPanel.UsePredefinedColors = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this._WarningPanel);
            base.Name = "UpdateFailure";
            this._BackPanel.ResumeLayout(false);
            this._BackPanel.PerformLayout();
            ((ISupportInitialize) this._ProductLogo).EndInit();
            ((ISupportInitialize) this._SeperatorPicture).EndInit();
            this._ButtonsTable.ResumeLayout(false);
            this._ButtonsTable.PerformLayout();
            this._WarningPanel.ResumeLayout(false);
            this._WarningPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
