/*
 * Shows the fixed-size result screen after a license deactivation: a white logo banner docked at
 * the top, two message labels and a Close button. Clicking Close sets the hosting form's
 * DialogResult to Cancel. The title keeps a literal #host_name# token that nothing here replaces.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RennoVo.ProductManager.Properties;

namespace RennoVo.ProductManager
{
    public class DeactivationSuccess : UserControl
    {
        private Button m_Close;

        private Label m_Description;

        private PictureBox m_Logo;

        private Panel m_LogoPanel;

        private Label m_LogoText;

        private Label m_Title;

        private IContainer m_Container;

        public DeactivationSuccess()
        {
            this.InitializeComponent();
            // Registering the Close button with the container lets the Dispose override below
            // release it together with the container.
            this.m_Container.Add((IComponent)this.m_Close);
        }

        protected override void Dispose(bool disposing)
        {
            // The container exists only after InitializeComponent has run, hence the null check.
            if (disposing && this.m_Container != null)
                this.m_Container.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode is None, so the fixed pixel positions and the 391x244 size are not
        /// rescaled for other DPI settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Container = (IContainer)new System.ComponentModel.Container();
            this.m_Close = new Button();
            this.m_Description = new Label();
            this.m_Logo = new PictureBox();
            this.m_LogoPanel = new Panel();
            this.m_LogoText = new Label();
            this.m_Title = new Label();
            this.m_LogoPanel.SuspendLayout();
            this.SuspendLayout();
            this.m_Close.AutoSize = true;
            this.m_Close.DialogResult = DialogResult.Cancel;
            this.m_Close.FlatStyle = FlatStyle.System;
            this.m_Close.Location = new Point(289, 215);
            this.m_Close.Margin = new Padding(3, 7, 3, 3);
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new Size(90, 23);
            this.m_Close.TabIndex = 5;
            this.m_Close.Text = "Close";
            this.m_Close.TextAlign = ContentAlignment.MiddleRight;
            this.m_Close.UseVisualStyleBackColor = true;
            this.m_Description.AutoSize = true;
            this.m_Description.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_Description.Location = new Point(12, 76);
            this.m_Description.Margin = new Padding(3);
            this.m_Description.Name = "m_Description";
            this.m_Description.Size = new Size(52, 16);
            this.m_Description.TabIndex = 8;
            this.m_Description.Text = "license information has been removed. You are free to reuse your license for another installation. We hope to see you again.";
            this.m_Description.TextAlign = ContentAlignment.TopCenter;
            this.m_Logo.Image = (Image)Resources.logo_web_48;
            this.m_Logo.Location = new Point(17, 12);
            this.m_Logo.Name = "m_Logo";
            this.m_Logo.Size = new Size(48, 48);
            this.m_Logo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.m_Logo.TabIndex = 4;
            this.m_Logo.TabStop = false;
            this.m_LogoPanel.BackColor = Color.White;
            this.m_LogoPanel.Controls.Add((Control)this.m_LogoText);
            this.m_LogoPanel.Controls.Add((Control)this.m_Logo);
            this.m_LogoPanel.Dock = DockStyle.Top;
            this.m_LogoPanel.Location = new Point(0, 0);
            this.m_LogoPanel.Name = "m_LogoPanel";
            this.m_LogoPanel.Size = new Size(391, 70);
            this.m_LogoPanel.TabIndex = 7;
            this.m_LogoText.AutoSize = true;
            this.m_LogoText.Font = new Font("Microsoft Sans Serif", 18.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.m_LogoText.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_LogoText.Location = new Point(84, 19);
            this.m_LogoText.Name = "m_LogoText";
            this.m_LogoText.Size = new Size(259, 29);
            this.m_LogoText.TabIndex = 0;
            this.m_LogoText.Text = "License Deactivation";
            this.m_Title.AutoSize = true;
            this.m_Title.ForeColor = Color.FromArgb(64, 64, 64);
            this.m_Title.Location = new Point(12, 95);
            this.m_Title.Margin = new Padding(3);
            this.m_Title.Name = "m_Title";
            this.m_Title.Size = new Size(367, 16);
            this.m_Title.TabIndex = 9;
            this.m_Title.Text = "The license has been deactivated successfully. Your installation at \"#host_name#\"";
            this.m_Title.TextAlign = ContentAlignment.TopCenter;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add((Control)this.m_Title);
            this.Controls.Add((Control)this.m_LogoPanel);
            this.Controls.Add((Control)this.m_Description);
            this.Controls.Add((Control)this.m_Close);
            this.Name = nameof(DeactivationSuccess);
            this.Size = new Size(391, 244);
            this.m_LogoPanel.ResumeLayout(false);
            this.m_LogoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
