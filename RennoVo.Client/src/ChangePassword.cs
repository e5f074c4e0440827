using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Asks for the current password and twice for the new one. OK is accepted only when the
    /// new password is not empty and both entries match. With _force (the server asks for a new
    /// password) the dialog can't be cancelled.
    /// </summary>
    public class ChangePassword : BaseForm
    {
        private TextBox m_OldPassword;
        private TextBox m_NewPassword;
        private TextBox m_RepeatPassword;
        private Button m_Ok;
        private Button m_Cancel;

        public ChangePassword(bool _force)
        {
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 150);

            this.m_OldPassword = this.AddPasswordRow(GlobalResources.Language.GetString("PASSWORD_OLD"), 12);
            this.m_NewPassword = this.AddPasswordRow(GlobalResources.Language.GetString("PASSWORD_NEW"), 42);
            this.m_RepeatPassword = this.AddPasswordRow(GlobalResources.Language.GetString("PASSWORD_REPEAT"), 72);
            this.m_Ok = new Button();
            this.m_Ok.Text = "OK";
            this.m_Ok.Location = new Point(132, 112);
            this.m_Ok.Click += new EventHandler(this.OnOkClick);
            this.m_Cancel = new Button();
            this.m_Cancel.Text = "Cancel";
            this.m_Cancel.DialogResult = DialogResult.Cancel;
            this.m_Cancel.Location = new Point(213, 112);
            this.m_Cancel.Enabled = !_force;
            this.ControlBox = !_force;
            this.Controls.Add(this.m_Ok);
            this.Controls.Add(this.m_Cancel);
            this.AcceptButton = this.m_Ok;
            if (!_force)
                this.CancelButton = this.m_Cancel;
        }

        public string OldPass
        {
            get { return this.m_OldPassword.Text; }
        }

        public string NewPassword
        {
            get { return this.m_NewPassword.Text; }
        }

        private TextBox AddPasswordRow(string _label, int _top)
        {
            Label label = new Label();
            label.Text = _label;
            label.Location = new Point(12, _top + 3);
            label.Size = new Size(120, 20);
            TextBox box = new TextBox();
            box.UseSystemPasswordChar = true;
            box.Location = new Point(136, _top);
            box.Size = new Size(152, 20);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (this.m_NewPassword.Text.Length == 0 || this.m_NewPassword.Text != this.m_RepeatPassword.Text)
            {
                MessageBox.Show(this, GlobalResources.Language.GetString("PASSWORD_MISMATCH"), GlobalResources.Language.GetString("TITLE_INPUT_INCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
