using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// A small popup at the lower right of the screen that announces an event (new visitor, new
    /// chat, new message, error) and closes itself after the given number of seconds. A click on
    /// it opens the website it names, if any. It shows itself when created, without taking the
    /// focus.
    /// </summary>
    public class MessageCenter : Form
    {
        private static bool m_MessageCenterShow;

        private PictureBox m_Picture;
        private Label m_Title;
        private Label m_Text;
        private Timer m_CloseTimer;
        private string m_Website;

        public MessageCenter(string _title, string _text, int _seconds, MessageCenterType _type, Image _image, string _website)
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(300, 110);
            this.BackColor = SystemColors.Info;

            this.m_Picture = new PictureBox();
            this.m_Picture.Location = new Point(8, 8);
            this.m_Picture.Size = new Size(32, 32);
            this.m_Picture.SizeMode = PictureBoxSizeMode.CenterImage;
            this.m_Title = new Label();
            this.m_Title.Location = new Point(48, 8);
            this.m_Title.Size = new Size(236, 18);
            this.m_Title.Font = new Font(this.Font, FontStyle.Bold);
            this.m_Text = new Label();
            this.m_Text.Location = new Point(48, 28);
            this.m_Text.Size = new Size(236, 48);
            this.Controls.Add(this.m_Picture);
            this.Controls.Add(this.m_Title);
            this.Controls.Add(this.m_Text);
            this.m_Title.Click += new EventHandler(this.OnContentClick);
            this.m_Text.Click += new EventHandler(this.OnContentClick);
            this.Click += new EventHandler(this.OnContentClick);

            this.m_CloseTimer = new Timer();
            this.m_CloseTimer.Tick += new EventHandler(this.OnCloseTimerTick);

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width - 8, area.Bottom - this.Height - 8);
            this.UpdateData(_title, _text, _seconds, _type, _image, _website);
            MessageCenter.m_MessageCenterShow = true;
            this.Show();
        }

        /// <summary>
        /// True while a popup is on the screen.
        /// </summary>
        public static bool MessageCenterShow
        {
            get { return m_MessageCenterShow; }
            set { m_MessageCenterShow = value; }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Shows new content in the open popup and starts its time again.
        /// </summary>
        public void UpdateData(string _title, string _text, int _seconds, MessageCenterType _type, Image _image, string _website)
        {
            this.m_Website = _website;
            this.Text = _title;
            this.m_Title.Text = _title;
            this.m_Text.Text = _text;
            this.m_Picture.Image = _image;
            this.Cursor = string.IsNullOrEmpty(_website) ? Cursors.Default : Cursors.Hand;
            this.m_CloseTimer.Stop();
            this.m_CloseTimer.Interval = Math.Max(1, _seconds) * 1000;
            this.m_CloseTimer.Start();
            MessageCenter.m_MessageCenterShow = true;
        }

        private void OnCloseTimerTick(object sender, EventArgs e)
        {
            this.m_CloseTimer.Stop();
            this.Close();
        }

        private void OnContentClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.m_Website))
            {
                try
                {
                    Process.Start(this.m_Website);
                }
                catch (Exception ex)
                {
                    ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, this.m_Website);
                }
            }
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            MessageCenter.m_MessageCenterShow = false;
            this.m_CloseTimer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
