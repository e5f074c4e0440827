using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Edits a filter (a block of visitors by address or user id): its name, the address and
    /// the user id, and which of the two apply. OK takes the entries over into Filter.
    /// </summary>
    public class EditFilter : BaseForm
    {
        private Filter m_Filter;
        private TextBox m_Name;
        private TextBox m_Ip;
        private TextBox m_UserId;
        private CheckBox m_IpActive;
        private CheckBox m_UserIdActive;

        public EditFilter(Filter _filter)
        {
            this.m_Filter = _filter;
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(340, 150);

            this.m_Name = this.AddText(GlobalResources.Language.GetString("FILTER_NAME"), _filter.Name, 12);
            this.m_Ip = this.AddText("IP", _filter.IP, 42);
            this.m_UserId = this.AddText("ID", _filter.UserID, 72);
            this.m_IpActive = new CheckBox();
            this.m_IpActive.Checked = _filter.ActiveFilterIpAddress;
            this.m_IpActive.SetBounds(316, 44, 18, 18);
            this.m_UserIdActive = new CheckBox();
            this.m_UserIdActive.Checked = _filter.ActiveFilterUserID;
            this.m_UserIdActive.SetBounds(316, 74, 18, 18);
            this.Controls.Add(this.m_IpActive);
            this.Controls.Add(this.m_UserIdActive);

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(178, 114, 75, 24);
            ok.Click += new EventHandler(this.OnOkClick);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(259, 114, 75, 24);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        public Filter Filter
        {
            get { return this.m_Filter; }
        }

        private TextBox AddText(string _label, string _value, int _top)
        {
            Label label = new Label();
            label.Text = _label;
            label.SetBounds(12, _top + 3, 90, 20);
            TextBox box = new TextBox();
            box.Text = _value ?? string.Empty;
            box.SetBounds(106, _top, 204, 20);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (!this.m_IpActive.Checked && !this.m_UserIdActive.Checked)
            {
                MessageBox.Show(this, GlobalResources.Language.GetString("TITLE_INPUT_INCOMPLETE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.m_Filter.Name = this.m_Name.Text.Trim();
            this.m_Filter.IP = this.m_Ip.Text.Trim();
            this.m_Filter.UserID = this.m_UserId.Text.Trim();
            this.m_Filter.ActiveFilterIpAddress = this.m_IpActive.Checked;
            this.m_Filter.ActiveFilterUserID = this.m_UserIdActive.Checked;
            this.m_Filter.ActiveState = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
