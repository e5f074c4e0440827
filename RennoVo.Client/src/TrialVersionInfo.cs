using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Tells the operator how many days of the server's trial period are left, or that it has
    /// run out.
    /// </summary>
    public class TrialVersionInfo : BaseForm
    {
        private Label m_Info;
        private Button m_Ok;

        public TrialVersionInfo(int _daysRemaining, bool _expired)
        {
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 110);

            this.m_Info = new Label();
            this.m_Info.Location = new Point(12, 12);
            this.m_Info.Size = new Size(336, 56);
            this.m_Info.Text = _expired ? GlobalResources.Language.GetString("TRIAL_EXPIRED") : GlobalResources.Language.GetString("TRIAL_DAYS_LEFT").Replace("%D", _daysRemaining.ToString());
            this.m_Ok = new Button();
            this.m_Ok.Text = "OK";
            this.m_Ok.DialogResult = DialogResult.OK;
            this.m_Ok.Location = new Point(273, 76);
            this.Controls.Add(this.m_Info);
            this.Controls.Add(this.m_Ok);
            this.AcceptButton = this.CancelButton = this.m_Ok;
        }
    }
}
