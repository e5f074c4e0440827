using System.Drawing;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public partial class LicenseAgreement
    {
        /// <summary>
        /// The three buttons close the dialog with Yes (accept), No (decline) and Cancel; the
        /// agreement text sits in a read-only box framed by the grey panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.panel = new Panel();
            this.richTextBox = new RichTextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "License Agreement";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Please read the following license agreement carefully.";
            this.panel.BackColor = Color.FromArgb(224, 224, 224);
            this.panel.Controls.Add(this.richTextBox);
            this.panel.Location = new Point(12, 64);
            this.panel.Name = "panel";
            this.panel.Padding = new Padding(1);
            this.panel.Size = new Size(476, 250);
            this.panel.TabIndex = 2;
            this.richTextBox.BackColor = SystemColors.Window;
            this.richTextBox.BorderStyle = BorderStyle.None;
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.Location = new Point(1, 1);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new Size(474, 248);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.TabStop = false;
            this.richTextBox.Text = "";
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.label3.Location = new Point(12, 322);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "Do you accept all the terms of the license agreement?";
            this.label4.BorderStyle = BorderStyle.Fixed3D;
            this.label4.Location = new Point(12, 346);
            this.label4.Name = "label4";
            this.label4.Size = new Size(476, 2);
            this.label4.TabIndex = 4;
            this.button1.DialogResult = DialogResult.Yes;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new Point(236, 358);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 23);
            this.button1.TabIndex = 5;
            this.button1.Text = "&Accept";
            this.button1.UseVisualStyleBackColor = true;
            this.button2.DialogResult = DialogResult.No;
            this.button2.FlatStyle = FlatStyle.System;
            this.button2.Location = new Point(322, 358);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "&Decline";
            this.button2.UseVisualStyleBackColor = true;
            this.button3.DialogResult = DialogResult.Cancel;
            this.button3.FlatStyle = FlatStyle.System;
            this.button3.Location = new Point(408, 358);
            this.button3.Name = "button3";
            this.button3.Size = new Size(80, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "&Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button3;
            this.ClientSize = new Size(500, 393);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseAgreement";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "License Agreement";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
