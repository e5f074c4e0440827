using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The server administration's small dialogs: labelled fields above an OK and a Cancel button.
    /// </summary>
    public class AdminDialog : BaseForm
    {
        protected readonly TableLayoutPanel Fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public AdminDialog()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(Fields);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected T AddField<T>(string _label, T _field) where T : Control
        {
            Fields.Controls.Add(new Label { Text = _label, AutoSize = true });
            _field.Width = 240;
            Fields.Controls.Add(_field);
            return _field;
        }
    }
}
