using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The preferences dialog: OK accepts the settings, Cancel leaves them.
    /// </summary>
    public class ConfigForm : BaseForm
    {
        private Button m_Ok;
        private Button m_Cancel;

        public ConfigForm()
        {
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(400, 300);
            this.m_Ok = new Button();
            this.m_Ok.Text = "OK";
            this.m_Ok.DialogResult = DialogResult.OK;
            this.m_Ok.Location = new Point(232, 264);
            this.m_Cancel = new Button();
            this.m_Cancel.Text = "Cancel";
            this.m_Cancel.DialogResult = DialogResult.Cancel;
            this.m_Cancel.Location = new Point(313, 264);
            this.Controls.Add(this.m_Ok);
            this.Controls.Add(this.m_Cancel);
            this.AcceptButton = this.m_Ok;
            this.CancelButton = this.m_Cancel;
        }
    }
}
