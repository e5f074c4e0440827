using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ZALVATRA.Web;

namespace RennoVo
{
    public partial class MainForm : BaseForm
    {
        private static Dictionary<string, Icon> m_Icons = new Dictionary<string, Icon>();

        public MainForm()
        {
            InitializeComponent();
            this.ApplyLayoutDefaults();
            // Items that need a logged on operator stay disabled until the logon completes.
            this.fileMenuItem.Enabled = this.optionsMenuItem.Enabled = this.reportMenuItem.Enabled = false;
            this.statusLabel.Visible = this.webcamStatusLabel.Visible = this.uploadStatusLabel.Visible = false;
            this.SetLeftPanelVisible(GlobalClass.Config.ShowLeftPanel);
            this.SetRightPanelVisible(GlobalClass.Config.ShowRightPanel);
            this.SetBottomPanelVisible(GlobalClass.Config.ShowBottomPanel);
            this.autoAcceptMenuItem.Checked = GlobalClass.Config.AutoAcceptConversations;
            this.notifyIcon.Icon = this.GetTrayIcon(StringLookup.Strings.Get(132658));
            this.notifyIcon.Text = "RennoVo";
            this.notifyIcon.Visible = true;
            this.RefreshLogonState();
            this.OnUpdateWindowTitle();
        }

        /// <summary>
        /// The designer takes the window's layout (docking, orientation, sizes) and its items'
        /// texts from resources under hidden names, which the tree does not hold. Where they gave
        /// nothing, the window is laid out here: the panels fill the window, the bottom panel
        /// lies below the others, and an item without text shows its name.
        /// </summary>
        private void ApplyLayoutDefaults()
        {
            if (this.ClientSize.Width < 400)
            {
                int[] size = GlobalClass.Config.MainFormSize;
                this.ClientSize = size != null && size.Length == 2 && size[0] > 0 ? new Size(size[0], size[1]) : new Size(1000, 700);
            }
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.bottomSplitContainer.Dock = this.leftSplitContainer.Dock = this.rightSplitContainer.Dock = DockStyle.Fill;
            this.leftControl.Dock = this.centerControl.Dock = this.resourceControl.Dock = this.bottomControl.Dock = DockStyle.Fill;
            this.bottomSplitContainer.Orientation = Orientation.Horizontal;
            this.toolStripPanel1.Dock = DockStyle.Top;
            this.toolStripPanel2.Dock = DockStyle.Bottom;
            this.toolStripPanel3.Dock = DockStyle.Left;
            this.toolStripPanel4.Dock = DockStyle.Right;
            this.mainMenuStrip.Dock = DockStyle.Top;
            this.mainStatusStrip.Dock = DockStyle.Bottom;
            this.MainMenuStrip = this.mainMenuStrip;
            ShowNamesAsTexts(this.mainMenuStrip.Items);
            ShowNamesAsTexts(this.mainToolStrip.Items);
            ShowNamesAsTexts(this.trayContextMenuStrip.Items);
            this.PerformLayout();
            this.bottomSplitContainer.SplitterDistance = Math.Max(100, this.bottomSplitContainer.Height * 3 / 5);
            this.leftSplitContainer.SplitterDistance = GlobalClass.Config.LeftControlWidth > 0 ? GlobalClass.Config.LeftControlWidth : 180;
        }

        private static void ShowNamesAsTexts(ToolStripItemCollection _items)
        {
            foreach (ToolStripItem item in _items)
            {
                if (string.IsNullOrEmpty(item.Text) && !(item is ToolStripSeparator) && (item.Image == null || item is ToolStripMenuItem))
                    item.Text = item.Name;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    ShowNamesAsTexts(dropDown.DropDownItems);
            }
        }

        #region Properties
        public CenterControl Center
        {
            get { return this.centerControl; }
        }

        public BottomControl BottomControl
        {
            get { return this.bottomControl; }
        }

        public ResourceControl RightControl
        {
            get { return this.resourceControl; }
        }
        #endregion

        #region Status
        /// <summary>
        /// Sets the operator's status. While logged off, a status other than offline starts the
        /// logon with it. While logged on, offline with _logoff logs off after one last poll;
        /// offline without it only clears the visitor and chat data. _force applies the status
        /// even when it is already set; _postImmediately sends it with a shout poll instead of the
        /// next regular poll; _lockStatus keeps the remembered status (a later change reapplies
        /// it).
        /// </summary>
        public void SetOnlineStatus(UserStatus _status, bool _force, bool _logoff, bool _postImmediately, bool _lockStatus)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { this.SetOnlineStatus(_status, _force, _logoff, _postImmediately, _lockStatus); }));
                return;
            }
            if (GlobalClass.Status != LogonStatus.LoggedOn)
            {
                if (_status == UserStatus.Offline)
                {
                    this.UpdateMenuItems();
                    return;
                }
                this.ApplyUserStatus(_status);
                if (GlobalClass.Status == LogonStatus.Ready && !MainForm.shutdownStarted)
                    this.Logon(ApplicationBaseClass.CurrentServer == null || GlobalClass.CurrentUser == null, false, false);
                return;
            }
            this.PostIdleState();
            if (!_force && _status == MainForm.currentUserStatus && !_logoff)
                return;
            MainForm.statusLocked = _lockStatus;
            this.ApplyUserStatus(_status);
            MainForm.statusLocked = false;
            if (_status == UserStatus.Offline && _logoff)
            {
                // The logoff is acted on when the poll that carries the offline status returns.
                GlobalClass.Config.UserStatusBeforeLogOff = GlobalClass.Config.LastUserStatus;
                // Exit and relogin, set by their callers, log off too.
                if (MainForm.pollContinueAction == AfterPollAction.Process)
                    MainForm.pollContinueAction = AfterPollAction.LogOff;
                GlobalClass.Status = LogonStatus.LoggingOff;
                this.RefreshLogonState();
                DataBox.ShoutPollNeeded = true;
                this.PollServer(null);
                return;
            }
            // An away set by idle or screen saver is not the status the next logon starts with.
            if (_status != UserStatus.Offline && !this.isIdleAway && !this.isScreenSaverAway)
                GlobalClass.Config.LastUserStatus = _status;
            if (_status != UserStatus.Offline)
                this.PostUserState(ServerAction.SetAvailability, _status);
            DataBox.SetActivity(true);
            if (_postImmediately)
                DataBox.ShoutPollNeeded = true;
            this.UpdateStatusLabels();
        }

        /// <summary>
        /// Sends the operator's status (SetAvailability) or whether the operator is away from the
        /// computer (SetIdle) at once, beside the polls, which carry the status too.
        /// </summary>
        private void PostUserState(ServerAction _action, UserStatus _status)
        {
            if (ApplicationBaseClass.CurrentServer == null || GlobalClass.CurrentUser == null || GlobalClass.Status != LogonStatus.LoggedOn)
                return;
            try
            {
                ServerPostConnection connection = new ServerPostConnection(GlobalClass.CurrentUser.Username, GlobalClass.CurrentUser.Password, _action);
                connection.LogonId = ApplicationBaseClass.CurrentServer.LoginId;
                connection.Availability = _status == UserStatus.Online;
                connection.Idle = this.idlePosted;
                if (_action == ServerAction.SetAvailability)
                    connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, ((int)_status).ToString());
                WebConnection post = new WebConnection(ApplicationBaseClass.CurrentServer.GetServerResponseURI(), connection.GetPostValues(), "RennoVo " + Application.ProductVersion);
                post.StartAsync(connection);
            }
            catch (Exception ex)
            {
                this.HandleError(ex, _action.ToString(), false);
            }
        }

        /// <summary>
        /// Tells the server when the operator went away from the computer (idle or screen saver,
        /// CheckIdleState and CheckScreenSaverState) and when back; the clock label shows it.
        /// </summary>
        private void PostIdleState()
        {
            bool idle = this.isIdleAway || this.isScreenSaverAway;
            this.statusLabel.Visible = idle;
            if (idle == this.idlePosted)
                return;
            this.idlePosted = idle;
            this.PostUserState(ServerAction.SetIdle, MainForm.currentUserStatus);
        }

        /// <summary>
        /// Enables the status, account and tool items for the logon state and checks the items
        /// of the current status.
        /// </summary>
        private void UpdateMenuItems()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.UpdateMenuItems));
                return;
            }
            bool loggedOn = GlobalClass.Status == LogonStatus.LoggedOn;
            bool busy = GlobalClass.Status == LogonStatus.LoggingOn || GlobalClass.Status == LogonStatus.LoggingOff;

            // The program menu's status items hold the chosen status (ApplyUserStatus checks
            // them); the toolbar's and the tray's items follow them. Offline is checked while not
            // logged on.
            this.statusOnlineMenuItem.Checked = this.trayOnlineMenuItem.Checked = this.onlineMenuItem.Checked;
            this.statusBusyMenuItem.Checked = this.trayBusyMenuItem.Checked = this.invisibleMenuItem.Checked;
            this.statusAwayMenuItem.Checked = this.trayAwayMenuItem.Checked = this.awayMenuItem.Checked;
            this.offlineMenuItem.Checked = this.statusOfflineMenuItem.Checked = this.trayOfflineMenuItem.Checked = !loggedOn;

            this.statusMenuItem.Enabled = this.statusSplitButton.Enabled = this.trayStatusMenuItem.Enabled = !busy;
            this.offlineMenuItem.Enabled = this.statusOfflineMenuItem.Enabled = this.trayOfflineMenuItem.Enabled = loggedOn;
            this.toolbarPasswordMenuItem.Enabled = this.toolbarProfileMenuItem.Enabled = this.toolbarPictureMenuItem.Enabled = this.toolbarEmailMenuItem.Enabled = loggedOn;
            this.pictureMenuItem.Enabled = loggedOn;
            this.statisticsSplitButton.Enabled = this.inviteSplitButton.Enabled = loggedOn;
            this.toolsFirstMenuItem.Enabled = this.toolsSecondMenuItem.Enabled = loggedOn;
        }

        /// <summary>
        /// Shows the status of the logon and of the operator on the status button, the
        /// connection label and the tray icon.
        /// </summary>
        public void SetStatusImage()
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.SetStatusImage));
                return;
            }
            if (GlobalClass.Status == LogonStatus.LoggedOn)
            {
                this.statusSplitButton.Image = (Image)RennoVo.Properties.Resources.ResourceManager.GetObject("_24PNG_USER_" + MainForm.currentUserStatus.ToString().ToUpperInvariant());
                this.connectionStatusLabel.Image = MainForm.pollFailed ? RennoVo.Properties.Resources._16PNG_216_WARNING_COLOR : RennoVo.Properties.Resources._16PNG_USER_ONLINE;
            }
            else if (GlobalClass.Status == LogonStatus.Ready)
            {
                this.statusSplitButton.Image = RennoVo.Properties.Resources._24PNG_USER_OFFLINE;
                this.connectionStatusLabel.Image = RennoVo.Properties.Resources._16PNG_020_MONITOR_OFF_COLOR;
            }
            this.UpdateTrayIcon();
        }

        private void SetDefaultCursor()
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.SetDefaultCursor));
                return;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Brings menus, status images, labels and the window title in line with the logon
        /// state.
        /// </summary>
        private void RefreshLogonState()
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.RefreshLogonState));
                return;
            }
            bool loggedOn = GlobalClass.Status == LogonStatus.LoggedOn;
            this.fileMenuItem.Enabled = this.optionsMenuItem.Enabled = this.reportMenuItem.Enabled = loggedOn;
            if (GlobalClass.Status == LogonStatus.Ready)
            {
                this.userInfoLabel.Text = "RennoVo " + ApplicationBaseClass.Version;
                this.serverInfoLabel.Text = string.Empty;
                this.serverInfoLabel.Image = null;
            }
            this.UpdateMenuItems();
            this.SetStatusImage();
            this.OnUpdateWindowTitle();
        }

        private void OnUpdateWindowTitle()
        {
            string title = "RennoVo";
            if (GlobalClass.Status == LogonStatus.LoggedOn && ApplicationBaseClass.CurrentServer != null)
                title = ApplicationBaseClass.CurrentServer.Id + " - " + title;
            if (this.Text != title)
                this.Text = title;
        }

        /// <summary>
        /// Closes an open logon dialog and lets the next status change log on anew.
        /// </summary>
        private void ResetLogin(bool _closeMask)
        {
            if (_closeMask && this.loginForm != null && !this.loginForm.IsDisposed)
                this.loginForm.Close();
            this.loginForm = null;
            MainForm.autoLoginStatus = UserStatus.Online;
        }
        #endregion

        #region Tray
        /// <summary>
        /// The tray icon of the given resource name (a blank placeholder of the image).
        /// </summary>
        private Icon GetTrayIcon(string _name)
        {
            lock (m_Icons)
            {
                Icon icon;
                if (!m_Icons.TryGetValue(_name, out icon))
                {
                    Bitmap image = RennoVo.Properties.Resources.ResourceManager.GetObject(_name) as Bitmap;
                    if (image == null)
                        return null;
                    icon = Icon.FromHandle(image.GetHicon());
                    m_Icons[_name] = icon;
                }
                return icon;
            }
        }

        /// <summary>
        /// The tray icon of the operator's current status.
        /// </summary>
        private Icon GetStatusIcon()
        {
            UserStatus status = GlobalClass.Status == LogonStatus.LoggedOn ? MainForm.currentUserStatus : UserStatus.Offline;
            return this.GetTrayIcon("_16PNG_USER_" + status.ToString().ToUpperInvariant());
        }

        /// <summary>
        /// The tray icon turns while a logon or logoff is under way and while the server does not
        /// answer.
        /// </summary>
        private bool IsTrayAnimationNeeded()
        {
            return GlobalClass.Status == LogonStatus.LoggingOn || GlobalClass.Status == LogonStatus.LoggingOff || (GlobalClass.Status == LogonStatus.LoggedOn && MainForm.pollFailed);
        }

        /// <summary>
        /// Shows the window (from the tray too), restores it when minimized and brings it to the
        /// front.
        /// </summary>
        private void ActivateForm(string _userId)
        {
            this.activateOnVisible = false;
            if (!this.Visible)
                this.Show();
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = this.lastWindowState;
            this.Activate();
        }
        #endregion

        #region Server
        /// <summary>
        /// Logs on to the current server profile: with _showMask (or without profile or
        /// operator) it opens the logon dialog, which calls back here; otherwise it posts the
        /// logon. _relogon keeps the status the operator had; _autoLogon starts with the status
        /// chosen for the automatic logon.
        /// </summary>
        private void Logon(bool _showMask, bool _relogon, bool _autoLogon)
        {
            if (MainForm.shutdownStarted)
                return;
            if (_showMask || ApplicationBaseClass.CurrentServer == null || GlobalClass.CurrentUser == null)
            {
                if (this.loginForm == null || this.loginForm.IsDisposed)
                    this.loginForm = new LoginMask();
                if (!this.loginForm.Visible)
                    this.loginForm.Show(this);
                this.loginForm.Activate();
                return;
            }
            if (_autoLogon)
                MainForm.currentUserStatus = MainForm.autoLoginStatus;
            // A poll of an earlier session still waiting on its timer must not start a second
            // poll loop.
            if (this.pollTimer != null)
                this.pollTimer.Dispose();
            // An away set automatically in an earlier session (idle, screen saver) is not carried over.
            this.idlePosted = this.isIdleAway = this.isScreenSaverAway = false;
            MainForm.pollContinueAction = AfterPollAction.Process;
            MainForm.pollFailed = false;
            MainForm.pollFailureCount = MainForm.errorCount = 0;
            DataBox.Hashcodes = new ServerHashcodes();
            GlobalClass.Status = LogonStatus.LoggingOn;
            this.Cursor = Cursors.AppStarting;
            this.RefreshLogonState();
            try
            {
                ServerPostConnection connection = new ServerPostConnection(GlobalClass.CurrentUser.Username, GlobalClass.CurrentUser.Password, Application.ProductVersion, ServerAction.Logon);
                connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, ((int)MainForm.currentUserStatus).ToString());
                // The new password the server asked for (LogonResponsePasswordChangeNeeded) goes
                // with the logon that follows.
                if (!string.IsNullOrEmpty(this.newLogonPassword))
                    connection.NewPassword = this.newLogonPassword;
                WebConnection logonConnection = new WebConnection(ApplicationBaseClass.CurrentServer.GetServerResponseURI(), connection.GetPostValues(), "RennoVo " + Application.ProductVersion);
                logonConnection.OnEnd += new EndHandler(this.OnLogonConnectionEnd);
                logonConnection.StartAsync(connection);
            }
            catch (Exception ex)
            {
                GlobalClass.Status = LogonStatus.Ready;
                this.SetDefaultCursor();
                this.RefreshLogonState();
                this.HandleError(ex, "Logon", true);
            }
        }

        private void AutoLogon()
        {
            this.Logon(false, false, true);
        }

        private void OnLogonConnectionEnd(object sender, WebConnectionArgs e)
        {
            if (this.IsDisposed)
                return;
            if (e.DataSent)
                ServerPostConnection.LastSent = new Timestamp();
            // The answer is read into the connection's ServerResponse, which
            // LoginMask.HandleValidationResult checks.
            ServerPostConnection connection = e.UserState as ServerPostConnection;
            int code = e.Error == null && connection != null ? MainForm.ReadServerResponse(connection, e.ResultString) : -1;
            this.BeginInvoke(new MethodInvoker(delegate
            {
                this.SetDefaultCursor();
                if (code == ServerResponse.LogonResponseSucceeded && GlobalClass.CurrentUser != null && ApplicationBaseClass.CurrentServer != null)
                    this.ApplyLogonResponse(connection);
                this.OnLogonCompleted(e);
                if (GlobalClass.Status == LogonStatus.LoggedOn)
                {
                    // The server took the new password it had asked for.
                    if (!string.IsNullOrEmpty(this.newLogonPassword))
                        GlobalClass.CurrentUser.Password = this.newLogonPassword;
                    this.newLogonPassword = null;
                    this.RefreshLogonState();
                    this.PollServer(null);
                }
                else
                {
                    this.newLogonPassword = null;
                    GlobalClass.Status = LogonStatus.Ready;
                    this.RefreshLogonState();
                    // The server asks for a new password before it lets the operator on: the
                    // logon is repeated with it; else the logon dialog opens again.
                    if (code == ServerResponse.LogonResponsePasswordChangeNeeded && this.AskNewLogonPassword())
                        this.Logon(false, false, false);
                    else
                        this.Logon(true, false, false);
                }
            }));
        }

        /// <summary>
        /// Reads the server's answer into the connection's ServerResponse: the code
        /// (ResponseValue) and the response document (Xml). Returns the code, -1 for an answer
        /// without one.
        /// </summary>
        private static int ReadServerResponse(ServerPostConnection _connection, string _answer)
        {
            _connection.ServerResponse = new ServerResponse(_answer ?? string.Empty, _connection);
            _connection.ServerResponse.GetResponseValue();
            _connection.ServerResponse.ExtractXml(string.Empty, "response", false);
            return _connection.ServerResponse.ResponseValue;
        }

        /// <summary>
        /// Takes what the server tells at logon: the session's logon id, the site configuration
        /// (poll frequency, timeouts), the operator's name and status and the server's version.
        /// An answer that can't be read counts as not understood.
        /// </summary>
        private void ApplyLogonResponse(ServerPostConnection _connection)
        {
            try
            {
                Server server = ApplicationBaseClass.CurrentServer;
                XmlElement root = _connection.ServerResponse.Xml != null ? _connection.ServerResponse.Xml.DocumentElement : null;
                if (root == null)
                {
                    _connection.ServerResponse.ResponseValue = -1;
                    return;
                }
                server.LoginId = MainForm.GetAttribute(root.SelectSingleNode("logonid"), "value");
                this.ApplySiteConfiguration(root.SelectSingleNode("configuration/site"));
                XmlNode user = root.SelectSingleNode("user");
                string status = MainForm.GetAttribute(user, "status");
                if (status.Length > 0)
                    GlobalClass.CurrentUser.UserStatusServer = (UserStatus)uint.Parse(status);
                GlobalClass.CurrentUser.SetPermissionByString(MainForm.GetAttribute(user, "permissions"), false);
                foreach (XmlNode node in root.SelectNodes("operators/operator"))
                    if (MainForm.GetAttribute(node, "id") == GlobalClass.CurrentUser.Username)
                        GlobalClass.CurrentUser.Fullname = MainForm.GetAttribute(node, "fullname");
                // The answer ends with the server's name and version.
                ServerResponseUser version = new ServerResponseUser(_connection.ServerResponse.Response ?? string.Empty, _connection);
                if (version.GetServerVersion() == ExtractionResult.Successful && version.ServerVersion != null)
                    server.Version = version.ServerVersion;
            }
            catch (Exception ex)
            {
                _connection.ServerResponse.ResponseValue = -1;
                this.HandleError(ex, "Logon", true);
            }
        }

        /// <summary>
        /// Takes the site configuration the server sends (at logon and when it changed): the
        /// poll frequency and the timeouts the poll loop runs by, the rating criteria. The site is the server
        /// configuration's entry under its server id.
        /// </summary>
        private void ApplySiteConfiguration(XmlNode _site)
        {
            Server server = ApplicationBaseClass.CurrentServer;
            if (_site == null || server == null)
                return;
            string id = _site.Attributes["serverid"] != null ? _site.Attributes["serverid"].Value : string.Empty;
            PhpConfig config = server.PHPSiteConfiguration;
            if (config == null || config.ServerID != id)
            {
                config = new PhpConfig(_site);
                config.ServerID = id;
                server.PHPSiteConfiguration = config;
            }
            if (_site.Attributes["sitename"] != null)
                config.SiteName = _site.Attributes["sitename"].Value;
            config.PollFrequencyClients = MainForm.GetNumber(_site, "pollfrequencyclients", config.PollFrequencyClients);
            config.TimeoutClients = MainForm.GetNumber(_site, "timeoutclients", config.TimeoutClients);
            config.TimeoutTrack = MainForm.GetNumber(_site, "timeouttrack", config.TimeoutTrack);
            config.ImportFeedbackCriteria(_site);
            // The server's licence state: the days left of its trial, its licence deactivated.
            server.PHPServerConfiguration.SetTrialDaysRemaining(MainForm.GetNumber(_site, "trialdays", 0));
            server.PHPServerConfiguration.Deactivated = MainForm.GetNumber(_site, "deactivated", 0) == 1;
            server.PHPServerConfiguration[id] = config;
        }

        /// <summary>
        /// The value of a (Base64 encoded) attribute of the server's answer; empty when the node
        /// or the attribute is missing.
        /// </summary>
        private static string GetAttribute(XmlNode _node, string _name)
        {
            if (_node == null || _node.Attributes == null || _node.Attributes[_name] == null)
                return string.Empty;
            return Base64.Decode(_node.Attributes[_name].InnerText) ?? string.Empty;
        }

        /// <summary>
        /// A number of the site configuration (plain attribute); _default when missing or not a
        /// number.
        /// </summary>
        private static int GetNumber(XmlNode _node, string _name, int _default)
        {
            int value;
            if (_node.Attributes[_name] != null && int.TryParse(_node.Attributes[_name].Value, out value))
                return value;
            return _default;
        }

        /// <summary>
        /// Asks for the new password the server demands before the logon (the dialog can't be
        /// cancelled); false when none was given.
        /// </summary>
        private bool AskNewLogonPassword()
        {
            using (ChangePassword dialog = new ChangePassword(true))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dialog.NewPassword))
                    return false;
                this.newLogonPassword = dialog.NewPassword;
                return true;
            }
        }

        /// <summary>
        /// Posts one poll (Listen) with the hashcodes of the data the client holds; the answer
        /// arrives in OnWebConnectionEnd. Runs on the poll timer's thread as well.
        /// </summary>
        private void PollServer(object _state)
        {
            if (MainForm.shutdownStarted && MainForm.pollContinueAction != AfterPollAction.Exit)
                return;
            if (ApplicationBaseClass.CurrentServer == null || GlobalClass.CurrentUser == null || (GlobalClass.Status != LogonStatus.LoggedOn && GlobalClass.Status != LogonStatus.LoggingOff))
                return;
            try
            {
                DataBox.ShoutPollNeeded = false;
                ServerPostConnection connection = new ServerPostConnection(GlobalClass.CurrentUser.Username, GlobalClass.CurrentUser.Password, ServerAction.Listen);
                connection.AfterPollAction = MainForm.pollContinueAction;
                connection.LogonId = ApplicationBaseClass.CurrentServer.LoginId;
                connection.AppendHashcodes(DataBox.Hashcodes);
                connection.PostValues.Add(ServerPostConnection.PostIndexExternPosts, DataBox.PostsEndTime.ToString());
                // Every poll carries the operator's status (offline on the poll that logs off).
                connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, ((int)MainForm.currentUserStatus).ToString());
                DataBox.PostData.Append(connection);
                if (this.bottomControl.Ratings.IsConnected())
                    this.bottomControl.Ratings.AddDemandKeys(connection.PostValues);
                this.webConnection2 = new WebConnection(ApplicationBaseClass.CurrentServer.GetServerResponseURI(), connection.GetPostValues(), "RennoVo " + Application.ProductVersion);
                this.webConnection2.OnEnd += new EndHandler(this.OnWebConnectionEnd);
                // LastSent is the time the server last took a post (OnWebConnectionEnd), which
                // the failure path measures the outage by.
                connection.SetStartTime();
                this.webConnection2.StartAsync(connection);
            }
            catch (Exception ex)
            {
                this.HandleError(ex, "PollServer", false);
            }
        }

        /// <summary>
        /// The end of a poll: an answer goes to OnShoutPollCompleted, a failure to
        /// OnPollResponseReceived, both on the window's thread.
        /// </summary>
        private void OnWebConnectionEnd(object sender, WebConnectionArgs e)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            if (e.DataSent)
                ServerPostConnection.LastSent = new Timestamp();
            // An answer without a code (not the product's server, a proxy's page) counts as a
            // failed poll.
            ServerPostConnection connection = e.UserState as ServerPostConnection;
            if (e.Error == null && connection != null && MainForm.ReadServerResponse(connection, e.ResultString) < 0)
                e.Error = new System.Net.WebException(GlobalResources.Language.GetString("LOGON_RESPONSE_UNKNOWN"));
            if (e.Error == null)
                this.BeginInvoke(new Action<object>(this.OnShoutPollCompleted), e);
            else
                this.BeginInvoke(new Action<object>(this.OnPollResponseReceived), e);
        }

        /// <summary>
        /// Applies a poll's answer: a successful poll clears the failure state, and the labels
        /// follow the data.
        /// </summary>
        private void ProcessServerResponse(ServerPostConnection _connection)
        {
            ServerResponse response = _connection.ServerResponse;
            if (response != null && response.ResponseValue == ServerResponseUser.LogonResponseSignOffRequest)
            {
                // The server has no session for the operator (ended by the server, or taken by
                // another logon): the client is logged off.
                this.bottomControl.SystemLog.AnnounceAction(GlobalResources.Language.GetString("LOGON_RESPONSE_SIGN_OFF"), LogType.Warning, true, true, Timestamp.Now(), true);
                this.ProcessLogoff(AfterPollAction.LogOff);
                return;
            }
            this.ResetPollState();
            // The poll that carried a new password (ChangePass) was taken: the posts that follow
            // go with it.
            if (this.changedPassword != null && _connection.PostValues["passchangerequests"] != null)
            {
                GlobalClass.CurrentUser.Password = this.changedPassword;
                this.changedPassword = null;
            }
            XmlElement root = response != null && response.Xml != null ? response.Xml.DocumentElement : null;
            if (root != null)
            {
                // The server sends only the areas whose hashcode differs from the one posted;
                // each area received is held with its hashcode, the whole with the root's.
                XmlNode area = root.SelectSingleNode("configuration");
                if (area != null)
                {
                    this.ApplySiteConfiguration(area.SelectSingleNode("site"));
                    DataBox.Hashcodes.Config = MainForm.GetAttribute(area, "h");
                }
                if ((area = root.SelectSingleNode("operatorgroups")) != null)
                {
                    DataBox.RegisteredGroups.Import(area, ApplicationBaseClass.Languages, string.Empty);
                    ApplicationBaseClass.CurrentServer.RegisteredGroups = DataBox.RegisteredGroups;
                    DataBox.Hashcodes.InternGroups = MainForm.GetAttribute(area, "h");
                }
                if ((area = root.SelectSingleNode("operators")) != null)
                {
                    List<string> online = new List<string>();
                    foreach (User user in DataBox.RegisteredUsers.Values)
                        if (user.Type == UserType.Internal && user.UserStatusServer != UserStatus.Offline)
                            online.Add(user.SystemId);
                    bool loaded = DataBox.RegisteredUsers.Count > 0;
                    DataBox.RegisteredUsers.Import(area, false);
                    MainForm.ApplyOwnAccount();
                    // Operators who came online since the last poll are announced.
                    if (loaded && GlobalClass.Config.MessageCenterInternalLoggedOn)
                        foreach (User user in DataBox.RegisteredUsers.Values)
                            if (user.Type == UserType.Internal && user.UserStatusServer != UserStatus.Offline && !online.Contains(user.SystemId) && user.SystemId != GlobalClass.CurrentUser.SystemId)
                                MainForm.RequestMessageCenter(user.Fullname, GlobalResources.Language.GetString("OPERATOR_ONLINE"), 5, null, MessageCenterType.InternalLoggedOn, string.Empty);
                    DataBox.Hashcodes.InternUsers = MainForm.GetAttribute(area, "h");
                }
                if ((area = root.SelectSingleNode("visitors")) != null)
                {
                    VisitorView.LoadVisitors(area);
                    this.bottomControl.Chats.LoadChats(area);
                    DataBox.Hashcodes.ExternUsers = MainForm.GetAttribute(area, "h");
                }
                if ((area = root.SelectSingleNode("posts")) != null)
                    this.bottomControl.Chats.LoadPosts(area);
                // What the server logged for this operator (logon and the like).
                if ((area = root.SelectSingleNode("log")) != null)
                    this.LogXmlNodeActions(area);
                // Offline messages, archived chats and the asked page of ratings come as the
                // server holds them after the end times posted.
                if ((area = root.SelectSingleNode("offlinemessages")) != null)
                    this.bottomControl.Messages.UpdateControl(response.Xml, area);
                if ((area = root.SelectSingleNode("archive")) != null)
                    this.bottomControl.Archive.AddVisitorGroup(area);
                if ((area = root.SelectSingleNode("ratings")) != null)
                    this.bottomControl.Ratings.UpdateControl(response.Xml, area);
                // The knowledge base's items edited after the time the client holds them up to.
                if ((area = root.SelectSingleNode("resources")) != null)
                    this.resourceControl.Qrd.ApplyResources(area);
                if (root.Attributes["h"] != null)
                    DataBox.Hashcodes.All = MainForm.GetAttribute(root, "h");
                // The server signs off an operator idle for too long.
                if (root.Attributes["idle"] != null)
                    this.HandleIdleResponse(root.Attributes["idle"]);
            }
            this.UpdateStatusLabels();
        }

        /// <summary>
        /// The operator's own entry of the operators area gives the current user its groups and
        /// the server (website) it works for, which decide whether it serves visitors.
        /// </summary>
        private static void ApplyOwnAccount()
        {
            User self;
            if (GlobalClass.CurrentUser == null || !DataBox.RegisteredUsers.TryGetValue(GlobalClass.CurrentUser.SystemId, out self))
                return;
            GlobalClass.CurrentUser.Groups = self.Groups;
            GlobalClass.CurrentUser.Fullname = self.Fullname;
            GlobalClass.CurrentUser.Server = ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.ServerID;
        }

        /// <summary>
        /// The campaign offer the server holds for this client is shown in the status bar.
        /// </summary>
        private void OnAdvertisementEnd(object sender, WebConnectionArgs e)
        {
            if (this.IsDisposed || e.Error != null || string.IsNullOrEmpty(e.ResultString))
                return;
            this.BeginInvoke(new MethodInvoker(delegate
            {
                this.extraInfoLabel.Text = e.ResultString.Trim();
            }));
        }

        /// <summary>
        /// Starts the installer of a downloaded update: logs off, then ends the program so the
        /// installer can replace it.
        /// </summary>
        private void InstallUpdate()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.InstallUpdate));
                return;
            }
            if (GlobalClass.Status == LogonStatus.LoggedOn)
            {
                MainForm.pollContinueAction = AfterPollAction.Exit;
                this.SetOnlineStatus(UserStatus.Offline, true, true, false, false);
                MainForm.pollContinueAction = AfterPollAction.Exit;
            }
            else
                this.ExitApplication(true);
        }

        /// <summary>
        /// The values of a custom input as the archive keeps them, one entry per value.
        /// </summary>
        public static List<string> GetLocalizedCustomValue(string _value, int _inputIndex)
        {
            List<string> values = new List<string>();
            values.Add(_value);
            return values;
        }

        /// <summary>
        /// Shows a message center popup from any thread; the time configured for the type
        /// replaces the given default of _seconds.
        /// </summary>
        public static void RequestMessageCenter(string _title, string _text, int _seconds, Image _image, MessageCenterType _type, string _website)
        {
            MainForm window = GlobalClass.MainWindow;
            if (window == null || window.IsDisposed)
                return;
            if (window.InvokeRequired)
                window.BeginInvoke(new MethodInvoker(delegate { window.ShowMessageCenter(_title, _text, _type, _image, _website); }));
            else
                window.ShowMessageCenter(_title, _text, _type, _image, _website);
        }
        #endregion
    }
}
