/*
 * Handles the client's session lifecycle: finishing a logon, reacting to each server poll, logging
 * off, and exiting the application. It also drives the tray icon and its blink animation, and
 * shows the trial, deactivation and automatic-logoff dialogs. The handlers share static state: the
 * poll-failure counters, the remembered user status, the last tray notification, the animation
 * frame and the once-per-logon dialog flags. Polling is a chain, not a repeating timer. Each poll
 * handler ends by creating a one-shot timer that calls PollServer again, so a handler that returns
 * before that step ends the chain. OnLogonCompleted binds the data controls and starts the trial
 * timer; ProcessLogoff undoes that state and can start a fresh logon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Media;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ZALVATRA.NativeApi;
using ZALVATRA.Web;
using RennoVo.ProductManager;
using RennoVo.Properties;

namespace RennoVo
{
  public partial class MainForm : BaseForm
  {
    /// <summary>
    /// Runs the logon steps only when a current user exists, the validation result is accepted and
    /// a server is selected. It then binds every data control, enables the menus, marks the status
    /// LoggedOn and copies the server's keep-alive and time offset. If the server configuration
    /// refuses a login for the current number of internal users online, the client is switched
    /// straight to Offline. The geo refresh after the block runs even when the logon checks fail,
    /// and the finally block updates the status labels in every case.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnLogonCompleted(object e)
    {
      try
      {
        if (GlobalClass.CurrentUser != null && LoginMask.HandleValidationResult(e) && ApplicationBaseClass.CurrentServer != null)
        {
          MainForm.serverResponseUri = ApplicationBaseClass.CurrentServer.GetServerResponseURI().AbsoluteUri;
          this.bottomControl.Ratings.ApplyDataControl();
          this.bottomControl.Tickets.ApplyDataControl();
          this.bottomControl.Archive.ApplyDataControl();
          this.bottomControl.Messages.ApplyDataControl();
          this.resourceControl.Qrd.ApplyDataControl();
          this.bottomControl.Statistics.ApplyDataControl(true);
          this.bottomControl.Vouchers.ApplyDataControl();
          this.fileMenuItem.Enabled = this.optionsMenuItem.Enabled = this.reportMenuItem.Enabled = true;
          GlobalClass.Status = LogonStatus.LoggedOn;
          WebConnection.KeepAlive = ApplicationBaseClass.CurrentServer.HTTPKeepAlive;
          if (this.loginForm != null && this.loginForm.Visible)
          {
            this.loginForm.Close();
          }
          this.ApplyUserStatus(MainForm.currentUserStatus);
          this.Text = ApplicationBaseClass.CurrentServer.Id;
          Visitor.TimeDifference = ApplicationBaseClass.CurrentServer.TimeDifference;
          if (!ApplicationBaseClass.CurrentServer.PHPServerConfiguration.IsLoginPossible(DataBox.RegisteredUsers.GetInternalOnlineUserAmount()))
          {
            this.SetOnlineStatus(UserStatus.Offline, true, false, false, true);
          }
          // One-shot timer: it fires after 10 000 ms, and the period of -1 stops it from
          // repeating. The callback runs on a thread-pool thread, which is why OnTrialTimerElapsed
          // marshals back to the UI thread.
          this.trialTimer = new System.Threading.Timer(new TimerCallback(this.OnTrialTimerElapsed), (object) null, 10000, -1);
        }
        if (GlobalClass.Config.UseGeoTracking && this.centerControl.GeoLocator != null)
          this.centerControl.GeoLocator.RefreshVisibility();
      }
      catch (Exception ex)
      {
        ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode(Base64.Decode("Q3VycmVudFVzZXIuTG9va3VwID09IG51bGwgfHwgTG9naW5NYXNrLkhhbmRsZVZhbGlkYXRpb25SZXN1bHQocmVzdWx0LkFyZ3VtZW50KSA9PSBmYWxzZSB8fCBDdXJyZW50U2VydmVyID09IG51bGwgfHwgIUN1cnJlbnRTZXJ2ZXIuUEhQU2VydmVyQ29uZmlndXJhdGlvbi5Jc0xvZ2luUG9zc2libGUoRGF0YUJveC5SZWdpc3RlcmVkVXNlcnMuR2V0SW50ZXJuYWxPbmxpbmVVc2VyQW1vdW50KGZhbHNlKSk=")));
      }
      finally
      {
        this.UpdateStatusLabels();
      }
    }

    /// <summary>
    /// Returns early when there is no server, the dialog was already shown this logon, or the trial
    /// has run out (0 days or fewer) while a license exists or the free edition is active.
    /// Otherwise the dialog shows the days remaining and is flagged expired when exactly 0 days are
    /// left. For example, 0 days, license count 0 and no free activation shows the dialog in its
    /// expired form. With 5 days left the first test is false, so the dialog shows whatever the
    /// license count is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowTrialDialog()
    {
      if (ApplicationBaseClass.CurrentServer == null || MainForm.trialDialogShown || (ApplicationBaseClass.CurrentServer.PHPServerConfiguration.GetTrialDaysRemaining() <= 0 && (ApplicationBaseClass.CurrentServer.PHPServerConfiguration.GetLicenseCount() != 0 || GlobalClass.Config.FreeActivated)))
        return;
      TrialVersionInfo trialVersionInfo = new TrialVersionInfo(ApplicationBaseClass.CurrentServer.PHPServerConfiguration.GetTrialDaysRemaining(), ApplicationBaseClass.CurrentServer.PHPServerConfiguration.GetTrialDaysRemaining() == 0);
      // The flag is set before the modal ShowDialog, so a second call made while the dialog is
      // open returns at once.
      MainForm.trialDialogShown = true;
      trialVersionInfo.ShowDialog(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnTrialTimerElapsed(object state)
    {
      // Invoke blocks until the UI thread has run ShowTrialDialog. Because that dialog is modal,
      // the timer thread stays blocked until the user closes it.
      this.Invoke(new MethodInvoker(this.ShowTrialDialog));
    }

    /// <summary>
    /// Closes the database of every data control. Without force, each control is passed its own
    /// IsConnected result. With force, each is passed false and the stored connect server id is
    /// cleared. In both cases the visitor view and chat settings are reloaded afterwards and the
    /// chat control is reset.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CloseAllDatabases(bool force)
    {
      if (!force)
      {
        this.bottomControl.Archive.CloseDatabase(this.bottomControl.Archive.IsConnected());
        this.bottomControl.SystemLog.CloseDatabase(this.bottomControl.SystemLog.IsConnected());
        this.bottomControl.Tickets.CloseDatabase(this.bottomControl.Tickets.IsConnected());
        this.bottomControl.Tickets.Emails.CloseDatabase(this.bottomControl.Tickets.Emails.IsConnected());
        this.bottomControl.Ratings.CloseDatabase(this.bottomControl.Ratings.IsConnected());
        this.bottomControl.Messages.CloseDatabase(this.bottomControl.Messages.IsConnected());
        this.bottomControl.Statistics.CloseDatabase(this.bottomControl.Statistics.IsConnected());
        this.resourceControl.Qrd.CloseDatabase(this.resourceControl.Qrd.IsConnected());
        this.bottomControl.Vouchers.CloseDatabase(this.bottomControl.Vouchers.IsConnected());
      }
      else
      {
        this.bottomControl.Archive.CloseDatabase(false);
        this.bottomControl.SystemLog.CloseDatabase(false);
        this.bottomControl.Tickets.CloseDatabase(false);
        this.bottomControl.Tickets.Emails.CloseDatabase(false);
        this.bottomControl.Ratings.CloseDatabase(false);
        this.bottomControl.Messages.CloseDatabase(false);
        this.bottomControl.Statistics.CloseDatabase(false);
        this.resourceControl.Qrd.CloseDatabase(false);
        this.bottomControl.Vouchers.CloseDatabase(false);
        DatabaseControl.ConnectServerId = string.Empty;
      }
      this.bottomControl.VisitorView.SetConfigValues();
      this.bottomControl.Chats.SetConfigValues();
      this.bottomControl.Chats.ResetControl();
    }

    /// <summary>
    /// Completion handler for a successful poll; the connection that made the request travels in
    /// UserState. If its after-poll action matches pollContinueAction, Exit or a logoff ends the
    /// method here, before the finally block that would schedule the next poll, so polling stops.
    /// Otherwise the server response is processed, but only while logging on or logged on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnShoutPollCompleted(object e)
    {
      try
      {
        this.SetDefaultCursor();
        ServerPostConnection connection = (ServerPostConnection) ((WebConnectionArgs) e).UserState;

        if (connection.AfterPollAction == MainForm.pollContinueAction)
        {
          if (connection.AfterPollAction == AfterPollAction.Exit)
          {
            // The loop waits at most 29 seconds for the archive upload. The pre-decrement takes 30
            // to 29 before the first sleep, and the loop stops when the value reaches 0.
            int secondsLeft = 30;
            while (this.bottomControl.Archive.IsUploading() && --secondsLeft > 0)
            {
              Thread.Sleep(1000);
            }
            this.ExitApplication(false);
            return;
          }
          if (connection.AfterPollAction == AfterPollAction.LogOff || connection.AfterPollAction == AfterPollAction.LogOffLogOn)
          {
            this.ProcessLogoff(connection.AfterPollAction);
            return;
          }
        }
        try
        {
          try
          {
            if (GlobalClass.Status == LogonStatus.LoggingOn || GlobalClass.Status == LogonStatus.LoggedOn)
              this.ProcessServerResponse(connection);
          }
          catch (Exception ex)
          {
            ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode(Base64.Decode("Q3VycmVudFNlcnZlciAhPSBudWxsICYmIEN1cnJlbnRTZXJ2ZXIuUEhQU2l0ZUNvbmZpZ3VyYXRpb24uUG9sbEZyZXF1ZW5jeUNsaWVudHMgPj0gMSAmJiBDdXJyZW50U2VydmVyLlBIUFNlcnZlckNvbmZpZ3VyYXRpb24uQ291bnQ+MA==")));
          }
        }
        finally
        {
          try
          {
            // The next poll is scheduled only when the server configuration has entries and the
            // poll frequency is at least 1 second. A frequency of 0, which HandleIdleResponse
            // sets, therefore ends the poll chain.
            if (ApplicationBaseClass.CurrentServer != null && ((Dictionary<string, PhpConfig>) ApplicationBaseClass.CurrentServer.PHPServerConfiguration).Count > 0 && ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.PollFrequencyClients >= 1)
            {
              // A pending shout poll is retried after 1 s. Otherwise the configured frequency is
              // used, for example 5 becomes 5000 ms.
              if (DataBox.ShoutPollNeeded)
                this.pollTimer = new System.Threading.Timer(new TimerCallback(this.PollServer), null, 1000, -1);
              else if (ApplicationBaseClass.CurrentServer != null)
                this.pollTimer = new System.Threading.Timer(new TimerCallback(this.PollServer), null, ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.PollFrequencyClients * 1000, -1);
              GlobalClass.MainWindow.SetStatusImage();
            }
          }
          catch (Exception ex)
          {
            ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode(StringLookup.Strings.Get(131846)));
          }
          // The screen-saver and idle checks run after every poll, whether or not the response was
          // processed or the next poll was scheduled.
          this.CheckScreenSaverState();
          this.CheckIdleState();
        }
      }
      catch (Exception ex)
      {
        ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode(Base64.Decode("R2xvYmFsQ2xhc3MuU3RhdHVzICE9IExvZ29uU3RhdHVzLk9mZmxpbmUgJiYgR2xvYmFsQ2xhc3MuU3RhdHVzICE9IExvZ29uU3RhdHVzLlVzZXJPZmZsaW5lAA==")));
      }
    }

    /// <summary>
    /// Handler for a poll that ended with an error. It marks the poll as failed when no network is
    /// available or when the last send is older than the client timeout plus the poll frequency.
    /// For example, with a timeout of 30, a frequency of 5 and a current stamp of 1000, a last send
    /// before 965 counts as failed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnPollResponseReceived(object e)
    {
      this.SetDefaultCursor();
      ServerPostConnection connection = (ServerPostConnection) ((WebConnectionArgs) e).UserState;
      try
      {
        if (connection.AfterPollAction == MainForm.pollContinueAction)
        {
          if (connection.AfterPollAction == AfterPollAction.Exit)
          {
            this.ExitApplication(false);
            return;
          }
          if (connection.AfterPollAction == AfterPollAction.LogOff || connection.AfterPollAction == AfterPollAction.LogOffLogOn)
          {
            this.ProcessLogoff(connection.AfterPollAction);
            return;
          }
        }
        try
        {
          if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() || (ApplicationBaseClass.CurrentServer != null && ServerPostConnection.LastSent.UnixTimestamp < new Timestamp().UnixTimestamp - ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.TimeoutClients - ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.PollFrequencyClients))
            MainForm.pollFailed = true;
          
          // The error is written to the system log when the poll failed or debug mode is on. The
          // entry holds the message, the stack trace followed by the network flag, and the inner
          // exception message.
          if (MainForm.pollFailed || GlobalClass.Debug)
          {
            Exception error = ((WebConnectionArgs) e).Error;
            string innerMessage = error.InnerException != null ? error.InnerException.Message : string.Empty;
            string details;
            if (error.StackTrace == null)
            {
              details = string.Empty;
            }
            else
            {
              string stackTrace = error.StackTrace;
              bool isNetworkAvailable = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
              details = stackTrace + isNetworkAvailable.ToString();
            }
            SystemLog systemLog = this.bottomControl.SystemLog;
            string[] logParts = new string[5]{ error.Message.Trim(), " ", details, Environment.NewLine, innerMessage };
            systemLog.AnnounceAction(string.Concat(logParts), LogType.Error, false, true, Timestamp.Now(), false);
          }
        }
        catch
        {
          // Any exception while diagnosing the error, including a null Error, also counts as a
          // failed poll.
          MainForm.pollFailed = true;
        }
        // The server hashcodes are replaced once the count is above 2 before this call's
        // increment. Counts 0, 1 and 2 keep them, so the fourth failure in a row and every later
        // one resets them.
        if (MainForm.pollFailureCount > 2)
          DataBox.Hashcodes = new ServerHashcodes();
        ++MainForm.pollFailureCount;
      }
      catch (Exception ex)
      {
        ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode(Base64.Decode("UmVtb3RlSG9zdEVycm9yVXBkYXRlICEhIFwiICsgZXJyb3IuTWVzc2FnZSArIFwiIC0t")));
      }
      finally
      {
        // A retry is scheduled after 1 s while logged on, or when the after-poll action differs
        // from pollContinueAction. After a plain logoff the status is Ready and the action
        // matched, so no new timer is created.
        if (GlobalClass.Status == LogonStatus.LoggedOn || connection.AfterPollAction != MainForm.pollContinueAction)
          this.pollTimer = new System.Threading.Timer(new TimerCallback(this.PollServer), null, 1000, -1);
        GlobalClass.MainWindow.SetStatusImage();
      }
    }

    /// <summary>
    /// The attribute text is Base64-decoded and compared with the string form of the idle logon
    /// response; any other value is ignored. On a match the poll frequency is set to 0, which stops
    /// further poll scheduling, and the event is logged before the client goes offline.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleIdleResponse(XmlAttribute attribute)
    {
      string response = Base64.Decode(attribute.InnerText);
      if (response != ServerResponseUser.LogonResponseIdle.ToString())
        return;
      ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.PollFrequencyClients = 0;
      this.bottomControl.SystemLog.AnnounceAction(GlobalResources.Language.GetString("ID_900"), LogType.Information, false, true, new Timestamp().UnixTimestamp, false);
      GlobalClass.MainWindow.SetOnlineStatus(UserStatus.Offline, true, true, false, false);
    }

    /// <summary>
    /// Always clears the failed flag. The user status is reapplied, refreshing the menus and status
    /// image, and both counters are zeroed only when a failure or error had been counted. When both
    /// counters are already zero, nothing else happens.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ResetPollState()
    {
      MainForm.pollFailed = false;
      if (MainForm.pollFailureCount <= 0 && !(MainForm.errorCount > 0))
        return;
      this.ApplyUserStatus(MainForm.currentUserStatus);
      MainForm.pollFailureCount = MainForm.errorCount = 0;
    }

    /// <summary>
    /// Writes a leave-chat entry for each open chat control whose user is external, not offline on
    /// the server, and has a visitor chat room. An exception on one control is swallowed so the
    /// others are still processed. The archive is rebuilt once, and only if at least one leave
    /// entry was written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LeaveExternalChats()
    {
      try
      {
        if (DataBox.RegisteredUsers.Count > 0)
        {
          bool leaveWritten = false;
          foreach (DynamicCenterControl dynamicCenterControl in DataBox.RegisteredChatControls.Values)
          {
            try
            {
              if (DataBox.RegisteredUsers.ContainsKey(dynamicCenterControl.SystemId))
              {
                User user = DataBox.RegisteredUsers[dynamicCenterControl.SystemId];
                if (user.Type == UserType.External && user.UserStatusServer != UserStatus.Offline && DataBox.VisitorChatRooms.ContainsKey(user.SystemId))
                {
                  leaveWritten = true;
                  ExternUsers.DisplayLeaveChat(user, GlobalClass.CurrentUser, DataBox.VisitorChatRooms[user.SystemId], DataBox.VisitorChatRooms[user.SystemId].GetMemberNames(GlobalClass.CurrentUser.SystemId));
                }
              }
            }
            catch
            {
            }
          }
          if (leaveWritten)
            this.bottomControl.Archive.RefreshBuild();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Online, Away and Busy each check their own menu item and uncheck the other two; Busy is
    /// shown through the invisible item. Offline leaves the menu checks alone. Instead it leaves
    /// external chats, clears external and internal data and empties the user icons. While
    /// statusLocked is set, the display still changes but the remembered status is not overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplyUserStatus(UserStatus currentStatus)
    {
      if (currentStatus == UserStatus.Online)
      {
        this.awayMenuItem.Checked = this.invisibleMenuItem.Checked = false;
        this.onlineMenuItem.Checked = true;
      }
      else if (currentStatus == UserStatus.Away)
      {
        this.onlineMenuItem.Checked = this.invisibleMenuItem.Checked = false;
        this.awayMenuItem.Checked = true;
      }
      else if (currentStatus == UserStatus.Offline)
      {
        this.LeaveExternalChats();
        DataBox.ClearExternalData(true);
        DataBox.ClearInternalData();
        this.leftControl.SwitchUserIcons(new Hashtable(), new Hashtable(), this.iconBlinkState);
      }
      else if (currentStatus == UserStatus.Busy)
      {
        this.onlineMenuItem.Checked = this.awayMenuItem.Checked = false;
        this.invisibleMenuItem.Checked = true;
      }
      this.UpdateMenuItems();
      this.SetStatusImage();
      if (MainForm.statusLocked)
        return;
      MainForm.currentUserStatus = currentStatus;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateTrayIcon()
    {
      // The blink timer ticks every 100 ms. If animation is no longer needed while the timer is
      // still running, one last AnimateTrayIcon call restores the still images before the timer is
      // turned off.
      bool animationNeeded = this.IsTrayAnimationNeeded();
      this.trayBlinkTimer.Interval = 100;
      if (this.trayBlinkTimer.Enabled && !animationNeeded)
        this.AnimateTrayIcon();
      this.trayBlinkTimer.Enabled = animationNeeded;
      // While the animation runs, the timer owns the icon, so the static icon and tooltip are left
      // unchanged.
      if (animationNeeded)
        return;
      try
      {
        NotifyStatus notifyStatus = NotifyStatus.Online;
        MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132190));
        string toolTip = GlobalResources.Language.GetString("ID_307").Replace("%V", System.Windows.Forms.Application.ProductVersion);
        // The cases are checked in priority order: errors, pending chat ids, queued visitors, a
        // bold tickets button, then the plain status icon.
        if (GlobalClass.Status == LogonStatus.LoggedOn)
        {
          if (MainForm.errorCount > 0)
            MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132290));
          else if (this.pendingIds.Count > 0)
          {
            // This branch makes the icon blink across calls. When the last state was Message, the
            // announce icon is shown and the state falls back to Online. The next call sets
            // Message again and shows the status icon, or the announce icon again when blinking is
            // off, which keeps it steady.
            if (MainForm.lastNotifyStatus == NotifyStatus.Message && GlobalClass.Config.IconChatAnnounce)
            {
              MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132310));
            }
            else
            {
              notifyStatus = NotifyStatus.Message;
              if (GlobalClass.Config.IconChatAnnounce && !GlobalClass.Config.IconChatBlink)
                MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132334));
              else
                MainForm.currentTrayIcon = this.GetStatusIcon();
            }
          }
          else if (DataBox.VisitorChatRooms.GetQueuedAmount() > 0)
          {
            // The queue case always alternates between the queue icon and the status icon on
            // successive calls.
            if (MainForm.lastNotifyStatus == NotifyStatus.Queue)
            {
              MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132358));
            }
            else
            {
              notifyStatus = NotifyStatus.Queue;
              MainForm.currentTrayIcon = this.GetStatusIcon();
            }
          }
          else if (GlobalClass.MainWindow.BottomControl.TicketsButton.Font.Style == FontStyle.Bold)
          {
            if (MainForm.lastNotifyStatus == NotifyStatus.Message && GlobalClass.Config.IconTicketAnnounce)
            {
              MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132380));
            }
            else
            {
              notifyStatus = NotifyStatus.Message;
              if (GlobalClass.Config.IconTicketAnnounce && !GlobalClass.Config.IconTicketBlink)
                MainForm.currentTrayIcon = this.GetTrayIcon(StringLookup.Strings.Get(132402));
              else
                MainForm.currentTrayIcon = this.GetStatusIcon();
            }
          }
          else
            MainForm.currentTrayIcon = this.GetStatusIcon();
          toolTip = string.Concat(new object[8]
          {
            StringLookup.Strings.Get(132424),
            DataBox.RegisteredUsers.GetExternalOpenUserAmount(),
            StringLookup.Strings.Get(132458),
            DataBox.RegisteredUsers.GetExternalActiveUserAmount(),
            StringLookup.Strings.Get(132464),
            GlobalResources.Language.GetString("ID_904"),
            "/ ",
            ((CollectionBase) DataBox.RegisteredVisitors).Count.ToString()
          });
          // A tray tooltip must stay under 64 characters, so a long server id is cut to make room
          // for the counters. Example: a 50-character id with a 20-character counter text gives
          // 70, so only the first 39 characters of the id are kept. If the counter text alone is
          // longer than 59 characters, Substring throws and the catch below leaves the tooltip
          // unchanged.
          if ((ApplicationBaseClass.CurrentServer.Id + toolTip).Length >= 64)
            toolTip = ApplicationBaseClass.CurrentServer.Id.Substring(0, 59 - toolTip.Length) + "<br>" + toolTip;
          else
            toolTip = ApplicationBaseClass.CurrentServer.Id + toolTip;
        }
        // The tooltip is assigned only when it changed. Any exception in this block leaves the
        // icon, the tooltip and the last notify state unchanged.
        if (this.notifyIcon.Text != toolTip)
          this.notifyIcon.Text = toolTip;
        if (MainForm.currentTrayIcon != null && !animationNeeded)
          this.notifyIcon.Icon = MainForm.currentTrayIcon;
        MainForm.lastNotifyStatus = notifyStatus;
      }
      catch
      {
      }
    }

    /// <summary>
    /// The animation frame runs through 0 to 7. It increases while below 7 and wraps to 0 at 7, so
    /// 6 becomes 7 and 7 becomes 0. The frame number picks both the tray icon and the "Tick" image
    /// on the status button. During a Message notification a single still icon is used instead.
    /// When no animation is needed and the client is not logged on, the disabled images are set.
    /// When logged on, nothing is changed here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AnimateTrayIcon()
    {
      bool animationNeeded = this.IsTrayAnimationNeeded();
      if (animationNeeded && MainForm.lastNotifyStatus != NotifyStatus.Message)
      {
        if (MainForm.trayAnimationFrame < 7)
        {
          ++MainForm.trayAnimationFrame;
        }
        else if (MainForm.trayAnimationFrame == 7)
        {
          MainForm.trayAnimationFrame = 0;
        }
        this.notifyIcon.Icon = this.GetTrayIcon(StringLookup.Strings.Get(132508) + MainForm.trayAnimationFrame.ToString());
        this.statusSplitButton.Image = (Image) RennoVo.Properties.Resources.ResourceManager.GetObject("Tick" + MainForm.trayAnimationFrame.ToString());
      }
      else if (animationNeeded)
      {
        this.notifyIcon.Icon = this.GetTrayIcon(StringLookup.Strings.Get(132586));
      }
      else if (GlobalClass.Status != LogonStatus.LoggedOn)
      {
        this.statusSplitButton.Image = (Image) RennoVo.Properties.Resources.ResourceManager.GetObject("_8PNG_62_SMALLCHATICON_DISABLED");
        this.notifyIcon.Icon = this.GetTrayIcon(StringLookup.Strings.Get(132658));
      }
    }

    /// <summary>
    /// Disposes the trial timer and clears the once-per-logon dialog flags in every case. The rest
    /// runs only while a server is set. The status image is refreshed before CurrentServer is
    /// cleared, and the databases are closed afterwards. LogOffLogOn restores the status saved
    /// before logoff and logs on again. RefreshLogonState runs even when no server was set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ProcessLogoff(AfterPollAction action)
    {
      if (this.trialTimer != null)
        this.trialTimer.Dispose();
      MainForm.trialDialogShown = false;
      MainForm.automaticLogoffShown = false;
      if (ApplicationBaseClass.CurrentServer != null)
      {
        GlobalClass.CurrentUser.UserStatusServer = UserStatus.Offline;
        this.bottomControl.LogButton.Font = new System.Drawing.Font(this.bottomControl.LogButton.Font, FontStyle.Regular);
        this.statusLabel.Visible = this.fileMenuItem.Enabled = this.reportMenuItem.Enabled = this.optionsMenuItem.Enabled = false;
        this.pendingIds.Clear();
        this.pendingTicketNotifications.Clear();
        GlobalClass.Status = LogonStatus.Ready;
        this.SetStatusImage();
        ApplicationBaseClass.CurrentServer = null;
        this.UpdateMenuItems();
        MainForm.pollFailureCount = 0;
        this.bottomControl.SystemLog.AnnounceAction(GlobalResources.Language.GetString("ID_634"), LogType.Information, true, true, Timestamp.Now(), false);
        this.CloseAllDatabases(false);
        if (action == AfterPollAction.LogOffLogOn)
        {
          MainForm.currentUserStatus = GlobalClass.Config.UserStatusBeforeLogOff;
          this.Logon(false, true, false);
        }
        else if (GlobalClass.Config.UseGeoTracking)
          this.centerControl.GeoLocator.RefreshVisibility();
        this.UpdateStatusLabels();
      }
      this.RefreshLogonState();
    }

    /// <summary>
    /// Errors from going online are reported and not passed to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GoOnlineSafely()
    {
      try
      {
        this.SetOnlineStatus(UserStatus.Online, true, false, false, false);
      }
      catch (Exception ex)
      {
        ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode(Base64.Decode("b3ZlcnJpZGUgdm9pZCBPbkpvYkFjdGl2ZSgpIA==")));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowAlreadyRunningMessage()
    {
      this.ShowMessageCenter(GlobalResources.Language.GetString("ID_850"), GlobalResources.Language.GetString("ID_847"), MessageCenterType.RennoVoRunning, RennoVo.Properties.Resources._32PNG_216_WARNING, string.Empty);
    }

    /// <summary>
    /// Removes the end handler from the second web connection so it no longer calls back into this
    /// form. It then deletes temporary files and ends the process with code 0. If any step throws,
    /// the error is reported and the process still exits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExitApplication(bool closeForms)
    {
      try
      {
        MainForm.shutdownStarted = true;
        if (this.webConnection2 != null)
          this.webConnection2.OnEnd -= new EndHandler(this.OnWebConnectionEnd);
        GlobalResources.DeleteTmpFiles();
        Environment.Exit(0);
      }
      catch (Exception e)
      {
        ErrorHandles.HandleSystemError(e, true, GlobalClass.Debug, Base64.Encode(Base64.Decode("U3RhcnR1cEhlbHBlci5EZWxldGVUbXBGaWxlcygpOw==")));
        Environment.Exit(0);
      }
    }

    /// <summary>
    /// When logged on, the client version is compared with the server version under the protocol
    /// rule. Any result other than Indifferent allows the update to be downloaded and installed.
    /// The check itself runs asynchronously, and the second argument is the inverse of showErrors.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckForUpdates(bool showErrors)
    {
      MainForm.updateCheckStarted = true;
      UpdateManager updateManager = new UpdateManager();
      updateManager.Installer.OnInstallClicked += new MethodInvoker(this.InstallUpdate);
      if (GlobalClass.Status == LogonStatus.LoggedOn)
      {
        VersionComparer versionComparer = new VersionComparer((object) System.Windows.Forms.Application.ProductVersion, (object) ApplicationBaseClass.CurrentServer.Version, VersionCompareRule.Protocol);
        if (versionComparer.Result != VersionCompareResult.Indifferent)
          updateManager.AllowUpdateDownloadAndInstall = true;
      }
      updateManager.CheckUpdateAsync(Configuration.UpdateServer, !showErrors, (object) null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void StartWebCamera()
    {
      this.centerControl.StartWebCam();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckDeactivatedLicense()
    {
      // The deactivation notice is shown at most once per logon (ProcessLogoff clears the flag), and
      // only while logged on.
      if (GlobalClass.Status != LogonStatus.LoggedOn || MainForm.automaticLogoffShown || !ApplicationBaseClass.CurrentServer.PHPServerConfiguration.Deactivated)
        return;
      this.ShowAutomaticLogoff(15, true, GlobalResources.Language.GetString("ID_623"));
    }

    /// <summary>
    /// Skipped when a previous try exists within AutoLogOffSkipTime of now. For example, with a
    /// skip time of 60 and a current stamp of 1000, a try at 950 suppresses the dialog, while a try
    /// at 930 lets it show. The shown flag is set before the window opens; the window is modeless.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShowAutomaticLogoff(int timeLeft, bool showAlert, string reason)
    {
      if (AutomaticLogoff.LastTry != null && (AutomaticLogoff.LastTry == null || AutomaticLogoff.LastTry.UnixTimestamp >= Timestamp.Now() - GlobalClass.Config.AutoLogOffSkipTime))
        return;
      MainForm.automaticLogoffShown = true;
      ((Control) new AutomaticLogoff(timeLeft, showAlert, reason)).Show();
    }
  }
}
