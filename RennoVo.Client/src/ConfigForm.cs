using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The preferences dialog: the settings of ClientConfiguration that the client reads
    /// elsewhere (geo tracking, the idle away timer, sounds, popups and the visitor list's
    /// columns). OK writes them into GlobalClass.Config, Cancel leaves them.
    /// </summary>
    public class ConfigForm : BaseForm
    {
        private Button m_Ok;
        private Button m_Cancel;
        private CheckBox m_UseGeoTracking;
        private CheckBox m_AutoAway;
        private NumericUpDown m_AutoAwayTime;
        private CheckBox m_AutoAwayOnScreensaver;
        private CheckBox m_PlaySoundOnNewVisitor;
        private CheckBox m_PlaySoundOnNewPost;
        private CheckBox m_MessageCenterNewVisitor;
        private CheckBox m_MessageCenterNewMessage;
        private CheckBox m_MessageCenterError;
        private NumericUpDown m_MessageCenterNewVisitorSeconds;
        private NumericUpDown m_MessageCenterNewMessageSeconds;
        private NumericUpDown m_MessageCenterNewCustomerSeconds;
        private NumericUpDown m_MessageCenterInternalLoggedOnSeconds;
        private NumericUpDown m_MessageCenterNewTicketSeconds;
        private CheckedListBox m_VisitorViewColumns;
        private CheckBox m_VisitorViewAutoSizeColumns;
        private int m_Top;

        public ConfigForm()
        {
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 400);
            ClientConfiguration config = GlobalClass.Config;

            this.m_Top = 12;
            this.m_UseGeoTracking = this.AddCheckBox("UseGeoTracking", "Show the visitors' map (geo tracking)", config.UseGeoTracking, 12);
            this.m_AutoAway = this.AddCheckBox("AutoAway", "Away when idle for (minutes)", config.AutoAwayTime != -1, 12);
            this.m_Top -= 26;
            this.m_AutoAwayTime = this.AddNumber("AutoAwayTime", config.AutoAwayTime == -1 ? 5 : config.AutoAwayTime, 212, 1440);
            this.m_AutoAwayOnScreensaver = this.AddCheckBox("AutoAwayOnScreensaver", "Away while the screen saver runs", config.AutoAwayOnScreensaver, 12);
            this.m_PlaySoundOnNewVisitor = this.AddCheckBox("PlaySoundOnNewVisitor", "Sound on a new visitor", config.PlaySoundOnNewVisitor, 12);
            this.m_PlaySoundOnNewPost = this.AddCheckBox("PlaySoundOnNewPost", "Sound on a new message", config.PlaySoundOnNewPost, 12);
            this.m_MessageCenterNewVisitor = this.AddCheckBox("MessageCenterNewVisitor", "Popup on a new visitor (seconds)", config.MessageCenterNewVisitor, 12);
            this.m_Top -= 26;
            this.m_MessageCenterNewVisitorSeconds = this.AddNumber("MessageCenterNewVisitorSeconds", config.MessageCenterNewVisitorSeconds, 212, 600);
            this.m_MessageCenterNewMessage = this.AddCheckBox("MessageCenterNewMessage", "Popup on a new message (seconds)", config.MessageCenterNewMessage, 12);
            this.m_Top -= 26;
            this.m_MessageCenterNewMessageSeconds = this.AddNumber("MessageCenterNewMessageSeconds", config.MessageCenterNewMessageSeconds, 212, 600);
            this.m_MessageCenterError = this.AddCheckBox("MessageCenterError", "Popup on an error", config.MessageCenterError, 12);
            this.AddLabel("Popup on a new chat (seconds)");
            this.m_MessageCenterNewCustomerSeconds = this.AddNumber("MessageCenterNewCustomerSeconds", config.MessageCenterNewCustomerSeconds, 212, 600);
            this.AddLabel("Popup on an operator's logon (seconds)");
            this.m_MessageCenterInternalLoggedOnSeconds = this.AddNumber("MessageCenterInternalLoggedOnSeconds", config.MessageCenterInternalLoggedOnSeconds, 212, 600);
            this.AddLabel("Popup on a new ticket (seconds)");
            this.m_MessageCenterNewTicketSeconds = this.AddNumber("MessageCenterNewTicketSeconds", config.MessageCenterNewTicketSeconds, 212, 600);

            // The visitor list's columns, as the list keeps them in the settings.
            if (config.VisitorViewColumnNames == null && GlobalClass.MainWindow != null)
                GlobalClass.MainWindow.BottomControl.VisitorView.SetConfigValues();
            Label columns = new Label();
            columns.Text = "Visitor list columns";
            columns.Location = new Point(300, 12);
            columns.AutoSize = true;
            this.Controls.Add(columns);
            this.m_VisitorViewColumns = new CheckedListBox();
            this.m_VisitorViewColumns.Name = "VisitorViewColumns";
            this.m_VisitorViewColumns.CheckOnClick = true;
            this.m_VisitorViewColumns.Location = new Point(300, 32);
            this.m_VisitorViewColumns.Size = new Size(248, 260);
            string[] names = config.VisitorViewColumnNames ?? new string[0];
            bool[] visible = config.VisitorViewColumnVisible;
            for (int i = 0; i < names.Length; i++)
                this.m_VisitorViewColumns.Items.Add(names[i], visible == null || i >= visible.Length || visible[i]);
            this.Controls.Add(this.m_VisitorViewColumns);
            this.m_VisitorViewAutoSizeColumns = new CheckBox();
            this.m_VisitorViewAutoSizeColumns.Name = "VisitorViewAutoSizeColumns";
            this.m_VisitorViewAutoSizeColumns.Text = "Size the columns to their contents";
            this.m_VisitorViewAutoSizeColumns.Checked = config.VisitorViewAutoSizeColumns;
            this.m_VisitorViewAutoSizeColumns.Location = new Point(300, 298);
            this.m_VisitorViewAutoSizeColumns.Size = new Size(248, 22);
            this.Controls.Add(this.m_VisitorViewAutoSizeColumns);

            this.m_Ok = new Button();
            this.m_Ok.Name = "Ok";
            this.m_Ok.Text = "OK";
            this.m_Ok.DialogResult = DialogResult.OK;
            this.m_Ok.Location = new Point(392, 364);
            this.m_Ok.Click += new EventHandler(this.OnOkClick);
            this.m_Cancel = new Button();
            this.m_Cancel.Text = "Cancel";
            this.m_Cancel.DialogResult = DialogResult.Cancel;
            this.m_Cancel.Location = new Point(473, 364);
            this.Controls.Add(this.m_Ok);
            this.Controls.Add(this.m_Cancel);
            this.AcceptButton = this.m_Ok;
            this.CancelButton = this.m_Cancel;
        }

        private CheckBox AddCheckBox(string _name, string _text, bool _checked, int _left)
        {
            CheckBox box = new CheckBox();
            box.Name = _name;
            box.Text = _text;
            box.Checked = _checked;
            box.Location = new Point(_left, this.m_Top);
            box.Size = new Size(196, 22);
            this.Controls.Add(box);
            this.m_Top += 26;
            return box;
        }

        private void AddLabel(string _text)
        {
            Label label = new Label();
            label.Text = _text;
            label.Location = new Point(28, this.m_Top + 3);
            label.Size = new Size(180, 20);
            this.Controls.Add(label);
        }

        private NumericUpDown AddNumber(string _name, int _value, int _left, int _maximum)
        {
            NumericUpDown number = new NumericUpDown();
            number.Name = _name;
            number.Minimum = 0;
            number.Maximum = _maximum;
            number.Value = Math.Max(0, Math.Min(_maximum, _value));
            number.Location = new Point(_left, this.m_Top);
            number.Size = new Size(64, 20);
            this.Controls.Add(number);
            this.m_Top += 26;
            return number;
        }

        /// <summary>
        /// Writes the dialog's values into the settings; an idle away switched off is kept as
        /// the time -1, which the away timer reads as off.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            ClientConfiguration config = GlobalClass.Config;
            config.UseGeoTracking = this.m_UseGeoTracking.Checked;
            config.AutoAwayTime = this.m_AutoAway.Checked ? (int)this.m_AutoAwayTime.Value : -1;
            config.AutoAwayOnScreensaver = this.m_AutoAwayOnScreensaver.Checked;
            config.PlaySoundOnNewVisitor = this.m_PlaySoundOnNewVisitor.Checked;
            config.PlaySoundOnNewPost = this.m_PlaySoundOnNewPost.Checked;
            config.MessageCenterNewVisitor = this.m_MessageCenterNewVisitor.Checked;
            config.MessageCenterNewMessage = this.m_MessageCenterNewMessage.Checked;
            config.MessageCenterError = this.m_MessageCenterError.Checked;
            config.MessageCenterNewVisitorSeconds = (int)this.m_MessageCenterNewVisitorSeconds.Value;
            config.MessageCenterNewMessageSeconds = (int)this.m_MessageCenterNewMessageSeconds.Value;
            config.MessageCenterNewCustomerSeconds = (int)this.m_MessageCenterNewCustomerSeconds.Value;
            config.MessageCenterInternalLoggedOnSeconds = (int)this.m_MessageCenterInternalLoggedOnSeconds.Value;
            config.MessageCenterNewTicketSeconds = (int)this.m_MessageCenterNewTicketSeconds.Value;
            if (this.m_VisitorViewColumns.Items.Count > 0)
            {
                bool[] visible = new bool[this.m_VisitorViewColumns.Items.Count];
                for (int i = 0; i < visible.Length; i++)
                    visible[i] = this.m_VisitorViewColumns.GetItemChecked(i);
                config.VisitorViewColumnVisible = visible;
            }
            config.VisitorViewAutoSizeColumns = this.m_VisitorViewAutoSizeColumns.Checked;
        }
    }
}
