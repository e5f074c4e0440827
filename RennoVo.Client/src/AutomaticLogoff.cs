using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Announces that the operator will be logged off (for example because the server's licence
    /// was deactivated), counts the seconds down and then logs off. Closing the window does not
    /// stop the logoff.
    /// </summary>
    public class AutomaticLogoff : BaseForm
    {
        private static Timestamp m_LastTry;

        private Label m_Reason;
        private Label m_Countdown;
        private Button m_Ok;
        private Timer m_Timer;
        private int m_TimeLeft;
        private bool m_LoggedOff;

        public AutomaticLogoff(int _timeLeft, bool _showAlert, string _reason)
        {
            AutomaticLogoff.m_LastTry = new Timestamp();
            this.m_TimeLeft = Math.Max(0, _timeLeft);
            this.Text = "RennoVo";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ClientSize = new Size(360, 130);

            this.m_Reason = new Label();
            this.m_Reason.Location = new Point(12, 12);
            this.m_Reason.Size = new Size(336, 48);
            this.m_Reason.Text = _reason;
            this.m_Countdown = new Label();
            this.m_Countdown.Location = new Point(12, 64);
            this.m_Countdown.Size = new Size(336, 20);
            this.m_Countdown.Font = new Font(this.Font, FontStyle.Bold);
            this.m_Ok = new Button();
            this.m_Ok.Text = "OK";
            this.m_Ok.Location = new Point(273, 96);
            this.m_Ok.Click += new EventHandler(this.OnOkClick);
            this.Controls.Add(this.m_Reason);
            this.Controls.Add(this.m_Countdown);
            this.Controls.Add(this.m_Ok);
            this.AcceptButton = this.m_Ok;

            this.m_Timer = new Timer();
            this.m_Timer.Interval = 1000;
            this.m_Timer.Tick += new EventHandler(this.OnTimerTick);
            this.ShowTimeLeft();
            this.m_Timer.Start();
            if (_showAlert)
                System.Media.SystemSounds.Exclamation.Play();
        }

        /// <summary>
        /// When the last automatic logoff was announced; null before the first.
        /// </summary>
        public static Timestamp LastTry
        {
            get { return m_LastTry; }
        }

        private void ShowTimeLeft()
        {
            this.m_Countdown.Text = this.m_TimeLeft.ToString() + " s";
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            if (--this.m_TimeLeft > 0)
            {
                this.ShowTimeLeft();
                return;
            }
            this.Logoff();
            this.Close();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            this.Logoff();
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.Logoff();
            this.m_Timer.Dispose();
            base.OnFormClosed(e);
        }

        private void Logoff()
        {
            if (this.m_LoggedOff)
                return;
            this.m_LoggedOff = true;
            this.m_Timer.Stop();
            if (GlobalClass.MainWindow != null && GlobalClass.Status == LogonStatus.LoggedOn)
                GlobalClass.MainWindow.SetOnlineStatus(UserStatus.Offline, true, true, false, false);
        }
    }
}
