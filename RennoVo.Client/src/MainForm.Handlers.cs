using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RennoVo
{
    public partial class MainForm : BaseForm
    {
        private const string m_WebsiteUrl = "http://www.rennovo.example/";

        #region Window
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The right panel's width is set once the window shows: under Mono a splitter with a
            // fixed second panel moved before that goes to the window's edge. A kept width below
            // the panel's minimum was never the operator's.
            int rightWidth = GlobalClass.Config.RightControlExpandedWidth;
            this.rightSplitContainer.SplitterDistance = Math.Max(100, this.rightSplitContainer.Width - (rightWidth > this.rightSplitContainer.Panel2MinSize ? rightWidth : 220));
            this.RefreshLogonState();
            this.UpdateStatusLabels();
            // The start page, the map and an automatic logon are prepared off the window's thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.StartupLogon));
            if (this.isWebConnectionEnabled)
                this.advertisementTimer = new System.Threading.Timer(new TimerCallback(this.StartWebConnection), null, 30000, -1);
        }

        private void MainForm_Activated(object sender, EventArgs e)
        {
            this.activateOnVisible = false;
            this.UpdateTrayIcon();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit (the error report's) closes the window and ends the program itself:
            // an exit from here would run inside its lock of the forms, where Mono's finalizers of
            // the forms left wait for ever at the exit.
            if (MainForm.shutdownStarted || e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            // Closing the window by the user keeps the program in the tray.
            if (e.CloseReason == CloseReason.UserClosing && GlobalClass.Config.CatchClose)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }
            e.Cancel = true;
            this.ExitMenuItem_Click(sender, EventArgs.Empty);
        }

        private void MainForm_ClientSizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (!GlobalClass.Config.ShowInTaskbar)
                    this.Hide();
            }
            else
                this.lastWindowState = this.WindowState;
            GlobalClass.Config.MainFormMaximized = this.WindowState == FormWindowState.Maximized;
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal && this.Visible)
                GlobalClass.Config.MainFormWindowLocation = new int[] { this.Left, this.Top };
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            this.SuspendLayout();
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            this.ResumeLayout(true);
            if (this.WindowState == FormWindowState.Normal)
                GlobalClass.Config.MainFormSize = new int[] { this.Width, this.Height };
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Files can be dropped only onto an open chat, not onto the window as a whole.
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && GlobalClass.Status == LogonStatus.LoggedOn)
                this.ActivateForm(string.Empty);
        }

        private void MainForm_DragLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void LeftSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            GlobalClass.Config.LeftControlWidth = this.leftSplitContainer.SplitterDistance;
        }

        private void RightSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Only a move while the window shows is kept: the start's own layout moves it too.
            if (this.Visible)
                GlobalClass.Config.RightControlExpandedWidth = this.rightSplitContainer.Width - this.rightSplitContainer.SplitterDistance;
        }

        private void BottomSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            GlobalClass.Config.TopControlsHeight = this.bottomSplitContainer.SplitterDistance;
        }
        #endregion

        #region Timers
        private void MainTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.RefreshUserIcons();
                this.CheckDeactivatedLicense();
                this.uploadStatusLabel.Visible = GlobalClass.Status == LogonStatus.LoggedOn && this.bottomControl.Archive.IsUploading();
                this.webcamStatusLabel.Visible = this.centerControl.WebCam != null;
                if (GlobalClass.ActivePlaySoundVisitor)
                {
                    GlobalClass.ActivePlaySoundVisitor = false;
                    if (GlobalClass.Config.PlaySoundOnNewVisitor)
                        System.Media.SystemSounds.Asterisk.Play();
                }
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, "MainTimer_Tick");
            }
        }

        private void TrayBlinkTimer_Tick(object sender, EventArgs e)
        {
            this.AnimateTrayIcon();
        }
        #endregion

        #region Status
        private void StatusSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.ToggleOnlineStatus();
        }

        private void StatusOnlineMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Online, false, false, false, false);
        }

        private void StatusBusyMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Busy, false, false, false, false);
        }

        private void StatusAwayMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Away, false, false, false, false);
        }

        private void StatusOfflineMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Offline, false, true, false, false);
        }

        private void OnlineMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Online, false, false, false, false);
        }

        private void AwayMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Away, false, false, false, false);
        }

        private void InvisibleMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Busy, false, false, false, false);
        }

        private void OfflineMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Offline, false, true, false, false);
        }

        private void StatusLabel_Click(object sender, EventArgs e)
        {
            // The clock label marks an away status set automatically; a click returns to the
            // status from before.
            this.statusLabel.Visible = false;
            if (this.isIdleAway || this.isScreenSaverAway)
            {
                this.isIdleAway = this.isScreenSaverAway = false;
                this.SetOnlineStatus(GlobalClass.Config.UserStatusBeforeIdle, true, false, false, false);
            }
        }

        private void AutoAcceptMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            GlobalClass.Config.AutoAcceptConversations = this.autoAcceptMenuItem.Checked;
        }
        #endregion

        #region Program and account
        private void ProgramMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.UpdateMenuItems();
            bool loggedOn = GlobalClass.Status == LogonStatus.LoggedOn;
            this.accountMenuItem.Enabled = loggedOn;
            this.programExtraMenuItem1.Enabled = loggedOn;
        }

        private void PreferencesMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowConfigForm();
        }

        private void OptionsMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangePass(false);
        }

        private void ReportMenuItem_Click(object sender, EventArgs e)
        {
            this.EditProfile();
        }

        private void FileMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowTickets();
        }

        private void PictureMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangePicture();
        }

        private void ProgramExtraMenuItem1_Click(object sender, EventArgs e)
        {
            // Logs off and shows the logon dialog, for another account or server.
            if (GlobalClass.Status == LogonStatus.LoggedOn)
            {
                MainForm.pollContinueAction = AfterPollAction.LogOffLogOn;
                this.SetOnlineStatus(UserStatus.Offline, false, true, false, false);
                MainForm.pollContinueAction = AfterPollAction.LogOffLogOn;
            }
            else
                this.Logon(true, false, false);
        }

        private void ProgramExtraMenuItem2_Click(object sender, EventArgs e)
        {
            this.CheckForUpdates(true);
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // While logged on the program logs off first and ends when that poll returns.
            if (GlobalClass.Status == LogonStatus.LoggedOn)
            {
                MainForm.shutdownStarted = true;
                MainForm.pollContinueAction = AfterPollAction.Exit;
                this.SetOnlineStatus(UserStatus.Offline, true, true, false, false);
                MainForm.pollContinueAction = AfterPollAction.Exit;
            }
            else
                this.ExitApplication(true);
        }

        /// <summary>
        /// Sends the operator's business card: a vCard file chosen by the operator.
        /// </summary>
        private void EditProfile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "vCard (*.vcf)|*.vcf";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Visitcard card = VisitcardGenerator.BuildFromFile(dialog.FileName);
                if (card == null)
                    return;
                DataBox.PostData.Visitcards.Enqueue(card);
                DataBox.SetActivity(true);
            }
        }

        /// <summary>
        /// Sends a new profile picture: an image file chosen by the operator.
        /// </summary>
        private void ChangePicture()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.jpg;*.jpeg;*.png;*.gif;*.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    Image image = Image.FromFile(dialog.FileName);
                    DataBox.PostData.ProfilePictures.Enqueue(new UploadPicture(image, false));
                    DataBox.SetActivity(true);
                }
                catch (OutOfMemoryException)
                {
                    MessageBox.Show(this, GlobalResources.Language.GetString("ID_900"), GlobalResources.Language.GetString("TITLE_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Shows the tickets (messages and e-mails) in the bottom panel.
        /// </summary>
        private void ShowTickets()
        {
            this.SetBottomPanelVisible(true);
            this.bottomControl.tsbTickets_Click(this, EventArgs.Empty);
        }
        #endregion

        #region Toolbar
        private void OptionsSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.ShowConfigForm();
        }

        private void OptionsSplitButton_DropDownOpening(object sender, EventArgs e)
        {
            this.UpdateMenuItems();
            this.autoAcceptMenuItem.Checked = GlobalClass.Config.AutoAcceptConversations;
            if (GlobalClass.CurrentUser != null && GlobalClass.Status == LogonStatus.LoggedOn && !GlobalClass.CurrentUser.Permissions.AutoAcceptChats)
                this.autoAcceptMenuItem.Enabled = false;
        }

        private void ToolbarPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowConfigForm();
        }

        private void ToolbarPasswordMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangePass(false);
        }

        private void ToolbarProfileMenuItem_Click(object sender, EventArgs e)
        {
            this.EditProfile();
        }

        private void ToolbarPictureMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangePicture();
        }

        private void ToolbarEmailMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowTickets();
        }

        private void ToolbarMoreMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowConfigForm();
        }

        private void StatisticsSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.ShowStatistics();
        }

        private void StatisticsSplitButton_DropDownOpening(object sender, EventArgs e)
        {
            bool loggedOn = GlobalClass.Status == LogonStatus.LoggedOn;
            this.statisticsMenuItem1.Enabled = this.statisticsMenuItem2.Enabled = this.statisticsMenuItem3.Enabled = this.statisticsMenuItem4.Enabled = loggedOn;
        }

        private void StatisticsMenuItem1_Click(object sender, EventArgs e)
        {
            this.ShowStatistics();
        }

        private void StatisticsMenuItem2_Click(object sender, EventArgs e)
        {
            this.ShowStatistics();
        }

        private void StatisticsMenuItem3_Click(object sender, EventArgs e)
        {
            this.ShowStatistics();
        }

        private void StatisticsMenuItem4_Click(object sender, EventArgs e)
        {
            this.ShowStatistics();
        }

        /// <summary>
        /// Shows the statistics in the bottom panel.
        /// </summary>
        private void ShowStatistics()
        {
            this.SetBottomPanelVisible(true);
            this.bottomControl.ShowStatistics();
        }

        private void InviteSplitButton_ButtonClick(object sender, EventArgs e)
        {
            this.bottomControl.VisitorView.InviteSelectedVisitors();
        }

        private void InviteMenuItem1_Click(object sender, EventArgs e)
        {
            this.bottomControl.VisitorView.InviteSelectedVisitors();
        }

        private void InviteMenuItem2_Click(object sender, EventArgs e)
        {
            this.bottomControl.VisitorView.CancelSelectedInvitations();
        }
        #endregion

        #region View
        private void LeftPanelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.leftSplitContainer.Panel1Collapsed == this.leftPanelMenuItem.Checked)
                this.SetLeftPanelVisible(this.leftPanelMenuItem.Checked);
        }

        private void RightPanelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rightSplitContainer.Panel2Collapsed == this.rightPanelMenuItem.Checked)
                this.SetRightPanelVisible(this.rightPanelMenuItem.Checked);
        }

        private void RightPanelButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rightSplitContainer.Panel2Collapsed == this.rightPanelButton.Checked)
                this.SetRightPanelVisible(this.rightPanelButton.Checked);
        }

        private void BottomPanelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (this.bottomSplitContainer.Panel2Collapsed == this.bottomPanelMenuItem.Checked)
                this.SetBottomPanelVisible(this.bottomPanelMenuItem.Checked);
        }

        private void ViewListMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.viewListDefaultMenuItem.Checked = this.bottomControl.VisitorsVisible;
        }

        private void ViewListDefaultMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the visitor list in the bottom panel.
            this.SetBottomPanelVisible(true);
            this.bottomControl.VisitorsVisible = true;
            this.viewListDefaultMenuItem.Checked = true;
        }

        private void ViewExtrasItemMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the system log in the bottom panel.
            this.SetBottomPanelVisible(true);
            this.bottomControl.ShowSystemLog();
        }
        #endregion

        #region Tools, alerts and help
        private void ToolsFirstMenuItem_Click(object sender, EventArgs e)
        {
            this.StartWebCamera();
        }

        private void ToolsSecondMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowConfigForm();
        }

        private void AlertMenuItem_Click(object sender, EventArgs e)
        {
            // The warnings and errors of the session are in the system log.
            this.SetBottomPanelVisible(true);
            this.bottomControl.ShowSystemLog();
        }

        private void HelpContentsMenuItem_Click(object sender, EventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq);
        }

        private void WebsiteMenuItem_Click(object sender, EventArgs e)
        {
            SystemFunctions.OpenWebsite(m_WebsiteUrl);
        }

        private void HelpItemMenuItem1_Click(object sender, EventArgs e)
        {
            this.CheckForUpdates(true);
        }

        private void HelpItemMenuItem2_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "RennoVo " + ApplicationBaseClass.Version, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void FormsMenuItem_Click(object sender, EventArgs e)
        {
            // The website's forms page (contact and support requests).
            SystemFunctions.OpenWebsite(m_WebsiteUrl + "forms/");
        }

        private void WebcamStatusLabel_Click(object sender, EventArgs e)
        {
            this.StartWebCamera();
        }
        #endregion

        #region Tray
        private void NotifyIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (this.Visible && this.WindowState != FormWindowState.Minimized)
                this.Hide();
            else
                this.ActivateForm(string.Empty);
        }

        private void TrayContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            this.UpdateMenuItems();
            this.trayShowMenuItem.Enabled = !this.Visible || this.WindowState == FormWindowState.Minimized;
        }

        private void TrayShowMenuItem_Click(object sender, EventArgs e)
        {
            this.ActivateForm(string.Empty);
        }

        private void TrayOnlineMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Online, false, false, false, false);
        }

        private void TrayBusyMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Busy, false, false, false, false);
        }

        private void TrayAwayMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Away, false, false, false, false);
        }

        private void TrayOfflineMenuItem_Click(object sender, EventArgs e)
        {
            this.SetOnlineStatus(UserStatus.Offline, false, true, false, false);
        }

        private void TrayExtraMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowConfigForm();
        }
        #endregion
    }
}
