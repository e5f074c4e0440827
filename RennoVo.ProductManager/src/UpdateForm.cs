/*
 * Fixed-size dialog window, centred on screen and without minimize, maximize or size grip, whose
 * only child is a panel that fills the client area.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public class UpdateForm : Form
    {
        private IContainer components;
        private Panel contentPanel;

        public UpdateForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
                if (this.contentPanel != null)
                    this.contentPanel.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.contentPanel = new Panel();
            this.SuspendLayout();
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.TabIndex = 0;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
