/*
 * Part of the main window that drives periodic UI feedback and user-triggered actions: blinking
 * contact and tab icons for pending messages and ticket notifications, transient message-center
 * popups, automatic away status from idle time or a running screensaver, panel visibility,
 * password changes, the settings dialog, error logging and startup auto-logon. The blink refresh
 * reads the pendingIds and pendingTicketNotifications lists and the userListChanged flag, and
 * pushes per-user states to the left, center and bottom controls. The screensaver and idle checks
 * read each other's isScreenSaverAway and isIdleAway flags, so only one of them switches to Away
 * and restores its own saved status. Status changes go through SetOnlineStatus, and settings
 * changes are written to GlobalClass.Config.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Diagnostics;
using System.Xml;
using System.Data;
using ZALVATRA.NativeApi;
using ZALVATRA.Web;

namespace RennoVo
{
    public partial class MainForm : BaseForm
    {
        #region Events
        /// <summary>
        /// Called repeatedly; each call flips iconBlinkState, so successive calls alternate the
        /// icons between their two pictures. Tray and visitor-view icons blink even when logged
        /// off, but the contact icons are only refreshed while logged on or logging on.
        /// </summary>
        private void RefreshUserIcons()
        {
            //Change inactive picture
            iconBlinkState = !iconBlinkState;

            // IsHiddenOrInactive returns true when the form is visible and owns the foreground
            // window, or when that check throws.
            if (activateOnVisible && IsHiddenOrInactive())
                ActivateForm(String.Empty);
            UpdateTrayIcon();
            bottomControl.VisitorView.SwitchUserIcons(iconBlinkState);
            //Online?
            if (GlobalClass.Status != LogonStatus.LoggedOn && GlobalClass.Status != LogonStatus.LoggingOn)
                return;

            //Internal and External typing indications
            if (pendingTicketNotifications.Count == 0 && pendingIds.Count == 0 && userListChanged)
                userListChanged = false;
            else
            {
                // With both lists empty, calls alternate: one sends empty tables, which clears the
                // icons, and the next only resets the flag.
                userListChanged = true;

                // Keys are user SystemIds or group ids. The value is 0 for a ticket notification
                // and 1 for a pending message, which tells the controls which kind of indication
                // to show.
                Hashtable internals = new Hashtable();
                Hashtable externals = new Hashtable();
                Hashtable centerlist = new Hashtable();

                // Ticket notifications are skipped for ids that are also in pendingIds. The second
                // loop adds those same ids, and Hashtable.Add would throw on the duplicate key.
                for (int n = 0; n < pendingTicketNotifications.Count; n++)
                    if (DataBox.RegisteredUsers.ContainsKey(pendingTicketNotifications[n].ToString()) && !pendingIds.Contains(pendingTicketNotifications[n]))
                    {
                        User tempUser = DataBox.RegisteredUsers[pendingTicketNotifications[n].ToString()];
                        if (tempUser.Type == UserType.Internal)
                            internals.Add(tempUser.SystemId, 0);
                        else if (tempUser.Type == UserType.External)
                            externals.Add(tempUser.SystemId, 0);

                        // A ticket indication reaches the center only for a visible chat control.
                        // For an external user, the current user must also be a member of that
                        // visitor's chat room. For an internal user, the server status must not be
                        // Offline.
                        if (DataBox.RegisteredChatControls.IsVisibleControl(tempUser.SystemId) && ((tempUser.Type == UserType.External && DataBox.VisitorChatRooms.ContainsKey(tempUser.SystemId) && DataBox.VisitorChatRooms[tempUser.SystemId].ContainsMember(GlobalClass.CurrentUser.SystemId)) || (tempUser.Type == UserType.Internal && tempUser.UserStatusServer != UserStatus.Offline)))
                            centerlist.Add(tempUser.SystemId, 0);
                    }

                for (int n = 0; n < pendingIds.Count; n++)
                    if (DataBox.RegisteredUsers.ContainsKey(pendingIds[n].ToString()))
                    {
                        User tempUser = DataBox.RegisteredUsers[pendingIds[n].ToString()];
                        if (tempUser.Type == UserType.Internal)
                            internals.Add(tempUser.SystemId, 1);
                        else if (tempUser.Type == UserType.External)
                            externals.Add(tempUser.SystemId, 1);

                        // Pending messages are shown in the center for any visible chat control,
                        // with no room-membership or status condition.
                        if (DataBox.RegisteredChatControls.IsVisibleControl(tempUser.SystemId))
                            centerlist.Add(tempUser.SystemId, 1);

                        // An offline external visitor whose chat is not open or not visible is
                        // dropped from pendingIds. The refresh then restarts from scratch, with
                        // another blink toggle and tray update, because the loop index no longer
                        // matches the list.
                        if (tempUser.Type == UserType.External && tempUser.UserStatusServer == UserStatus.Offline && (!DataBox.RegisteredChatControls.ContainsKey(tempUser.SystemId) || !DataBox.RegisteredChatControls[tempUser.SystemId].Visible))
                        {
                            pendingIds.RemoveAt(n);
                            RefreshUserIcons();
                            return;
                        }
                    }
                    else if (DataBox.RegisteredGroups.ContainsKey(pendingIds[n]))
                        if (DataBox.RegisteredChatControls.IsVisibleControl(pendingIds[n].ToString()))
                        {
                            // Group entries go into the internals table, so groups are shown with
                            // the internal contacts.
                            centerlist.Add(pendingIds[n], 1);
                            internals.Add(pendingIds[n].ToString(), 1);
                        }
                        else
                            internals.Add(pendingIds[n].ToString(), 1);

                GlobalClass.MainWindow.Center.SwitchUserIcons(centerlist, iconBlinkState);
                leftControl.SwitchUserIcons(internals, externals, iconBlinkState);
            }
        }

        private bool IsHiddenOrInactive()
        {
            // The catch makes a failed native call behave like the "visible and foreground" case.
            try { return Visible && NativeSystem.GetForegroundWindow() == (int)Handle; }
            catch {  return true; }
        }
       
        /// <summary>
        /// Shows a new popup or updates the one already open. The display time comes from the
        /// per-type configuration.
        /// </summary>
        private void ShowMessageCenter(String title, String text, MessageCenterType type, System.Drawing.Image image, String website)
        {
            try
            {
                // New-visitor popups are only raised when IsExternal returns true for the current
                // user against the server's registered groups.
                if (type == MessageCenterType.NewVisitor && !GlobalClass.CurrentUser.IsExternal(ApplicationBaseClass.CurrentServer.RegisteredGroups))
                    return;

                // Error and other unlisted types keep the default of 5 seconds.
                int seconds = 5;
                if (type == MessageCenterType.InternalLoggedOn)
                    seconds = GlobalClass.Config.MessageCenterInternalLoggedOnSeconds;
                else if (type == MessageCenterType.NewExternChat)
                    seconds = GlobalClass.Config.MessageCenterNewCustomerSeconds;
                else if (type == MessageCenterType.NewMessage)
                    seconds = GlobalClass.Config.MessageCenterNewMessageSeconds;
                else if (type == MessageCenterType.NewVisitor)
                    seconds = GlobalClass.Config.MessageCenterNewVisitorSeconds;
                else if (type == MessageCenterType.NewTicket)
                    seconds = GlobalClass.Config.MessageCenterNewTicketSeconds;

                MessageCenter.MessageCenterShow = false;
                // An open, undisposed, visible popup is reused in place, so repeated events don't
                // stack windows.
                if (messageCenterPopup != null && !messageCenterPopup.IsDisposed && !messageCenterPopup.Disposing && messageCenterPopup.Visible)
                    messageCenterPopup.UpdateData(title, text, seconds, type, image, website);
                else
                {
                    // A new popup is not created while the form is visible and in the foreground,
                    // because the user is already looking at the window.
                    if (IsHiddenOrInactive())
                        return;

                    // If construction fails, messageCenterPopup keeps its previous reference.
                    try { messageCenterPopup = new MessageCenter(title, text, seconds, type, image, website); }
                    catch { }
                }
            }
            catch(Exception ex) { ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, Base64.Encode("Operation failed(Debug:On)")); }
        }     

        /// <summary>
        /// force is only passed on to the dialog.
        /// </summary>
        private void ChangePass(bool force)
        {
            ChangePassword passwordDialog = new ChangePassword(force);
            passwordDialog.ShowDialog(this);
            if (passwordDialog.DialogResult == DialogResult.OK)
            {
                // If not logged on, the new password cannot be sent now, so the user is told to
                // log on again.
                if (GlobalClass.Status != LogonStatus.LoggedOn)
                {
                    MessageBox.Show(null, GlobalResources.Language.GetString("MESSAGE_PASSWORD_CHANGED_RELOGIN"),
                        GlobalResources.Language.GetString("TITLE_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The request is queued and sent later with the next outgoing data.
                    // SetActivity(true) marks that there is data to send, and changedPassword
                    // keeps the new value on the form.
                    Authentication auth = new
                        Authentication(GlobalClass.CurrentUser.SystemId, passwordDialog.NewPassword, passwordDialog.OldPass);
                    DataBox.PostData.Passwords.Enqueue(auth);
                    this.changedPassword = passwordDialog.NewPassword;
                    DataBox.SetActivity(true);
                }
            }
        }
                
        private void ShowConfigForm()
        {
            // The old value is saved before the dialog so the geo control is rebuilt only when the
            // setting changed.
            bool useGeoTracking = GlobalClass.Config.UseGeoTracking;
            ConfigForm configForm = new ConfigForm();
            if (configForm.ShowDialog(this) == DialogResult.OK)
            {
                UpdateStatusLabels();
               
                GlobalClass.SaveConfig();

                if (useGeoTracking != GlobalClass.Config.UseGeoTracking)
                    centerControl.CreateGeoControl();

                // Growing and shrinking the width by one pixel inside a suspended layout forces
                // the resource control to recompute its layout once, at its original size.
                resourceControl.SuspendLayout();
                resourceControl.Width += 1;
                resourceControl.Width -= 1;
                resourceControl.ResumeLayout();

                bottomControl.VisitorView.ApplyVisibility();
            }
        }

        /// <summary>
        /// Applies the current configuration and session data to labels, menu items and panels. It
        /// can run before logon, when user or server is null.
        /// </summary>
        private void UpdateStatusLabels()
        {
            centerControl.Chat.ChatBox.TextControl.IsSpellCheckingEnabled = GlobalClass.Config.UseSpellChecker;
            autoAcceptMenuItem.Checked = GlobalClass.Config.AutoAcceptConversations;

            if (GlobalClass.CurrentUser != null && ApplicationBaseClass.CurrentServer != null)
            {
                // Comparing before assigning avoids resetting the text, and so repainting, on
                // every call when nothing changed.
                if (userInfoLabel.Text != "RennoVo " + ApplicationBaseClass.Version + " - " + GlobalClass.CurrentUser.Fullname + " (" + GlobalClass.CurrentUser.Username + ")")
                    userInfoLabel.Text = "RennoVo " + ApplicationBaseClass.Version + " - " + GlobalClass.CurrentUser.Fullname + " (" + GlobalClass.CurrentUser.Username + ")";
                if (serverInfoLabel.Text != ApplicationBaseClass.CurrentServer.Id)
                    serverInfoLabel.Text = ApplicationBaseClass.CurrentServer.Id;
                // The lock icon appears only when the server URI scheme is https.
                serverInfoLabel.Image = ApplicationBaseClass.CurrentServer.HTTPUri.Scheme.ToLowerInvariant() == "https" ? RennoVo.Properties.Resources._16PNG_614_LOCK_COLOR : null;

                // Without the AutoAcceptChats permission the option is both unchecked and
                // disabled. With the permission, Enabled is left as it was.
                if (!GlobalClass.CurrentUser.Permissions.AutoAcceptChats)
                    autoAcceptMenuItem.Enabled = autoAcceptMenuItem.Checked = false;
            }
            else
                autoAcceptMenuItem.Enabled = true;

            SetBottomPanelVisible(GlobalClass.Config.ShowBottomPanel);      
            OnUpdateWindowTitle();         
        }

        /// <summary>
        /// additionalInfo is logged after the stack trace. force does not affect the result.
        /// </summary>
        private void HandleError(Exception ex, String additionalInfo, bool force)
        {
            try
            {
                SystemLog logForm = bottomControl.SystemLog;
                logForm.AnnounceAction(ex.Message.Trim() + " Stack trace: " + ex.StackTrace + " Additional information: " + additionalInfo, LogType.Cardinal, false, true, Timestamp.Now(), false);
                // The server hashcodes are replaced with a fresh ServerHashcodes instance after
                // every logged error.
                DataBox.Hashcodes = new ServerHashcodes();

                errorCount++;
                // Only the first error of the session, or any error while logging on, raises a
                // popup, so a burst of errors shows one notification. Example: errorCount goes 1,
                // 2, 3 while logged on, and only the first call notifies.
                if ((errorCount == 1 || GlobalClass.Status == LogonStatus.LoggingOn) && GlobalClass.Config.MessageCenterError)
                    ShowMessageCenter(GlobalResources.Language.GetString("MESSAGE_CENTER_UNHANDLED_LOG"),
                        GlobalResources.Language.GetString("MESSAGE_CENTER_UNHANDLED_LOG_1"),
                        MessageCenterType.Error,
                        RennoVo.Properties.Resources._32PNG_ERROR,
                        String.Empty);
            }
            catch (Exception exc) { ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "Show_System_Log_Error"); }
            finally { } 
        }

        /// <summary>
        /// Logs, for each child node, the Base64-decoded text of its "edited" attribute. A null
        /// node logs nothing.
        /// </summary>
        private void LogXmlNodeActions(XmlNode languages)
        {
            try
            {
                if (languages != null)
                {
                    foreach (XmlNode node in languages.ChildNodes)
                        if (node.Attributes["edited"] != null)
                            bottomControl.SystemLog.AnnounceAction(Base64.Decode(node.Attributes["edited"].InnerText), LogType.Cardinal, false, true, Timestamp.Now(), false);
                }
            }
            catch (Exception exc) { ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, Base64.Encode("Operation failed(Debug:On)")); }
        }
        
        private void SetLeftPanelVisible(bool show)
        {
            GlobalClass.Config.ShowLeftPanel = show;
            leftPanelMenuItem.Checked = show;
            leftSplitContainer.Panel1Collapsed = !show;
            // When the panel is collapsed, a 3-pixel left padding keeps the center control off the
            // window edge. Top, right and bottom padding are kept.
            centerControl.Padding = new Padding(leftSplitContainer.Panel1Collapsed ? 3 : 0, centerControl.Padding.Top, centerControl.Padding.Right, centerControl.Padding.Bottom);
        }

        private void SetRightPanelVisible(bool show)
        {
            GlobalClass.Config.ShowRightPanel = show;
            rightPanelMenuItem.Checked = show;
            rightPanelButton.Checked = show;
            rightSplitContainer.Panel2Collapsed = !show;
            // Same as the left panel, but the 3-pixel padding is on the right edge.
            centerControl.Padding = new Padding(centerControl.Padding.Left, centerControl.Padding.Top, rightSplitContainer.Panel2Collapsed ? 3 : 0, centerControl.Padding.Bottom);
        }

        private void SetBottomPanelVisible(bool show)
        {
            bottomPanelMenuItem.Checked = GlobalClass.Config.ShowBottomPanel = show;
            bottomSplitContainer.Panel2Collapsed = !show;
        }

        private void ToggleOnlineStatus()
        {
            // Toggling is only allowed in the Ready or LoggedOn states. Otherwise an information
            // message is shown.
            if (GlobalClass.Status != LogonStatus.Ready && GlobalClass.Status != LogonStatus.LoggedOn)
                MessageBox.Show(GlobalResources.Language.GetString("MESSAGE_NOT_LOGGED_ON"), GlobalResources.Language.GetString("TITLE_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // When bound to a server, the status is set to Offline. If currentUserStatus reads
                // Offline afterwards, the login is reset. When not bound, the status is set to
                // Online.
                if (GlobalClass.IsServerBinding)
                {
                    SetOnlineStatus(UserStatus.Offline, false, true, false, false);
                    if (currentUserStatus == UserStatus.Offline)
                        ResetLogin(true);
                }
                else
                    SetOnlineStatus(UserStatus.Online, false, false, false, false);

            }   
        }

        private void StartWebConnection(object sender)
        {
            // Starts only when a response URI is set, the feature is enabled, and no connection is
            // running, so at most one request is active at a time.
            if (!String.IsNullOrEmpty(serverResponseUri) && isWebConnectionEnabled && (webConnection == null || !webConnection.Running))
            {
                // The query parameter is appended with an empty value to the configured URI.
                webConnection = new WebConnection(new Uri(serverResponseUri + "?offer_campaign="));
                webConnection.OnEnd += new EndHandler(OnAdvertisementEnd);
                webConnection.StartAsync();
            }
        }

        /// <summary>
        /// Uses Invoke, which runs each step on the UI thread and waits for it to finish, so the
        /// geo control and start page are ready before auto-logon is decided.
        /// </summary>
        private void StartupLogon(object sender)
        {
            Invoke(new MethodInvoker(this.centerControl.CreateGeoControl));
            Invoke(new MethodInvoker(this.centerControl.UpdateStartpage));

            ApplicationBaseClass.CurrentServer = GlobalClass.LastServer;

            if (GlobalClass.Status == LogonStatus.Ready &&
                ApplicationBaseClass.CurrentServer != null &&
                ApplicationBaseClass.CurrentServer.AutoLogin)
            {
                // The auto-login status is assigned before AutoLogon runs.
                currentUserStatus = autoLoginStatus;
                Invoke(new MethodInvoker(this.AutoLogon));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns whether the user is currently away because of the screensaver. If the check
        /// throws, it returns false and leaves the flag unchanged.
        /// </summary>
        private bool CheckScreenSaverState()
        {
            try
            {
                // && binds tighter than ||. The check is skipped while idle-away is active with
                // auto-away enabled (AutoAwayTime not -1), while auto-away is locked, or when
                // screensaver away is turned off.
                if (!(isIdleAway && GlobalClass.Config.AutoAwayTime != -1 || autoAwayLocked || !GlobalClass.Config.AutoAwayOnScreensaver))
                {
                    //Change to away
                    if (NativeSystem.IsScreenSaverRunning() && !isScreenSaverAway)
                    {
                        isScreenSaverAway = true;
                        // The status from before the screensaver is saved so it can be restored
                        // when the screensaver stops.
                        GlobalClass.Config.UserStatusBeforeScreen = currentUserStatus;
                        SetOnlineStatus(UserStatus.Away, false, false, false, false);
                    }
                    //Change away to online
                    else if (isScreenSaverAway && !NativeSystem.IsScreenSaverRunning())
                    {
                        isScreenSaverAway = false;
                        // The saved status is restored only when logged on, but the flag is
                        // cleared either way.
                        if (GlobalClass.Status == LogonStatus.LoggedOn)
                            SetOnlineStatus(GlobalClass.Config.UserStatusBeforeScreen, false, false, false, false);
                    }
                }
                return isScreenSaverAway;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool CheckIdleState()
        {
            // The threshold is in milliseconds despite the variable name. Example: AutoAwayTime 5
            // gives 5 × 60 × 1000 = 300000.
            int minutes = (GlobalClass.Config.AutoAwayTime * 60 * 1000);

            // -1 turns idle away off. The flag is cleared, but the status saved before idling is
            // not restored.
            if (GlobalClass.Config.AutoAwayTime == -1)
            {
                isIdleAway = false;
                return isIdleAway;
            }

            // Runs when neither screensaver-away nor the lock is active, or whenever screensaver
            // away is turned off, even while locked.
            if (!isScreenSaverAway && !autoAwayLocked || !GlobalClass.Config.AutoAwayOnScreensaver)
            {
                //Change to away
                if ((long)NativeSystem.GetIdleTime() > minutes && !automaticLogoffShown && !isIdleAway)
                {
                    isIdleAway = true;
                    GlobalClass.Config.UserStatusBeforeIdle = currentUserStatus;
                    SetOnlineStatus(UserStatus.Away, false, false, false, false);
                }
                //Change away to online
                else if ((long)NativeSystem.GetIdleTime() < minutes && !automaticLogoffShown && isIdleAway)
                {
                    isIdleAway = false;
                    SetOnlineStatus(GlobalClass.Config.UserStatusBeforeIdle, false, false, false, false);
                }
                else if ((long)NativeSystem.GetIdleTime() < minutes)
                    isIdleAway = false;
            }

            return isIdleAway;
        }        
        #endregion
    }
}
