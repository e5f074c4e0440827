using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using ZALVATRA.NativeApi;

namespace RennoVo
{
    /// <summary>
    /// The middle of the main window: the start page, the chats with the operator's input box,
    /// the map of the visitors and the webcam picture.
    /// </summary>
    public class CenterControl : UserControl
    {
        private WebBrowser m_Startpage;
        private ChatPanel m_Chat;
        private Panel m_WebCamPanel;
        private GeoLocator m_GeoLocator;
        private WebCam m_WebCam;
        private ControlType m_ActiveControlType = ControlType.Browser;
        private bool m_ShowStartpage = true;
        private ToolStrip m_ChatTabs;
        private DynamicCenterControl m_ActiveChat;
        private ToolStripButton m_CloseChat;

        public CenterControl()
        {
            this.m_Chat = new ChatPanel();
            this.m_Chat.Dock = DockStyle.Bottom;
            this.m_Startpage = new WebBrowser();
            this.m_Startpage.Dock = DockStyle.Fill;
            this.m_Startpage.ScriptErrorsSuppressed = true;
            this.m_ChatTabs = new ToolStrip();
            this.m_ChatTabs.Dock = DockStyle.Top;
            this.m_ChatTabs.GripStyle = ToolStripGripStyle.Hidden;
            this.m_ChatTabs.Visible = false;
            // Closes the chat shown: a running chat is left, the view of one that ended closes.
            this.m_CloseChat = new ToolStripButton("X");
            this.m_CloseChat.Alignment = ToolStripItemAlignment.Right;
            this.m_CloseChat.Click += delegate { if (this.m_ActiveChat != null) GlobalClass.MainWindow.BottomControl.Chats.LeaveChat(this.m_ActiveChat.SystemId); };
            this.m_ChatTabs.Items.Add(this.m_CloseChat);
            this.Controls.Add(this.m_Startpage);
            this.Controls.Add(this.m_ChatTabs);
            this.Controls.Add(this.m_Chat);
            this.m_Chat.ChatBox.TextControl.KeyDown += new KeyEventHandler(this.OnChatBoxKeyDown);
        }

        /// <summary>
        /// The chat shown now; null while the start page shows.
        /// </summary>
        public DynamicCenterControl ActiveChat
        {
            get { return this.m_ActiveChat; }
        }

        /// <summary>
        /// Shows the chat with the user: its tab (a DynamicCenterControl, registered under the
        /// user's system id) and its page, made on first use.
        /// </summary>
        public DynamicCenterControl OpenChat(User _user)
        {
            DynamicCenterControl control;
            if (!DataBox.RegisteredChatControls.TryGetValue(_user.SystemId, out control))
            {
                control = new DynamicCenterControl(_user.SystemId, GlobalClass.Config, new List<HtmlElementEventHandler>());
                control.Text = string.IsNullOrEmpty(_user.Fullname) ? _user.SystemId : _user.Fullname;
                control.ChatBrowser = new WebBrowser();
                control.ChatBrowser.Dock = DockStyle.Fill;
                control.ChatBrowser.ScriptErrorsSuppressed = true;
                control.BrowserReady = true;
                control.Click += delegate { this.ShowChat(control); };
                this.Controls.Add(control.ChatBrowser);
                // The view starts on a blank page, which binds its browser to the browser engine at
                // once. Under Mono, disposing any browser (a chat closed) unbinds the engine for the
                // browsers not bound yet, and such a view threw in the Refresh that disabling the
                // main window for a dialog calls.
                control.ChatBrowser.Navigate("about:blank");
                this.m_ChatTabs.Items.Add(control);
                DataBox.RegisteredChatControls[_user.SystemId] = control;
            }
            this.ShowChat(control);
            return control;
        }

        /// <summary>
        /// Removes the chat with the user (its tab and page); the start page shows again when it
        /// was the last.
        /// </summary>
        public void CloseChat(string _systemId)
        {
            DynamicCenterControl control;
            if (!DataBox.RegisteredChatControls.TryGetValue(_systemId, out control))
                return;
            DataBox.RegisteredChatControls.Remove(_systemId);
            this.m_ChatTabs.Items.Remove(control);
            this.Controls.Remove(control.ChatBrowser);
            control.ChatBrowser.Dispose();
            if (this.m_ActiveChat == control)
                this.m_ActiveChat = null;
            foreach (DynamicCenterControl other in DataBox.RegisteredChatControls.Values)
            {
                this.ShowChat(other);
                return;
            }
            this.m_ChatTabs.Visible = false;
            this.m_Startpage.Visible = this.m_ShowStartpage;
        }

        private void ShowChat(DynamicCenterControl _control)
        {
            this.m_ActiveChat = _control;
            this.m_ChatTabs.Visible = true;
            this.m_Startpage.Visible = false;
            foreach (DynamicCenterControl control in DataBox.RegisteredChatControls.Values)
            {
                control.Checked = control == _control;
                control.ChatBrowser.Visible = control == _control;
            }
            _control.ChatBrowser.BringToFront();
            _control.ReceivedMessages = 0;
        }

        /// <summary>
        /// Sends what the operator wrote into the shown chat: it goes out with the next poll and
        /// shows in the chat.
        /// </summary>
        public void SendChatMessage(string _text)
        {
            if (this.m_ActiveChat == null || _text.Trim().Length == 0)
                return;
            InternMessage message = new InternMessage(_text.Trim(), this.m_ActiveChat.SystemId, string.Empty, string.Empty);
            message.ID = Guid.NewGuid().ToString("N");
            DataBox.PostData.Messages.Enqueue(message);
            DataBox.SetActivity(true);
            this.m_ActiveChat.AddMessage("<div class=\"operator\"><b>" + HttpUtility.HtmlEncode(GlobalClass.CurrentUser.Fullname) + ":</b> " + HttpUtility.HtmlEncode(_text.Trim()) + "</div>");
        }

        /// <summary>
        /// Enter sends the input box's text (Shift+Enter starts a new line).
        /// </summary>
        private void OnChatBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || e.Shift)
                return;
            e.SuppressKeyPress = true;
            this.SendChatMessage(this.m_Chat.ChatBox.TextControl.Text);
            this.m_Chat.ChatBox.TextControl.Clear();
        }

        /// <summary>
        /// What the center shows: the start page (browser) or a chat.
        /// </summary>
        public ControlType ActiveControlType
        {
            get { return this.m_ActiveControlType; }
            set
            {
                this.m_ActiveControlType = value;
                this.m_Startpage.Visible = value == ControlType.Browser && this.m_ShowStartpage;
            }
        }

        public bool ShowStartpage
        {
            get { return this.m_ShowStartpage; }
            set
            {
                this.m_ShowStartpage = value;
                this.m_Startpage.Visible = value && this.m_ActiveControlType == ControlType.Browser;
            }
        }

        /// <summary>
        /// The map of the visitors; null while geo tracking is off.
        /// </summary>
        public GeoLocator GeoLocator
        {
            get { return this.m_GeoLocator; }
            set { this.m_GeoLocator = value; }
        }

        /// <summary>
        /// The running webcam; null while it is off.
        /// </summary>
        public WebCam WebCam
        {
            get { return this.m_WebCam; }
            set { this.m_WebCam = value; }
        }

        public ChatPanel Chat
        {
            get { return this.m_Chat; }
        }

        /// <summary>
        /// Adds the visitor map when geo tracking is switched on, and removes it when it is off.
        /// </summary>
        public void CreateGeoControl()
        {
            if (GlobalClass.Config.UseGeoTracking && this.m_GeoLocator == null)
            {
                this.m_GeoLocator = new GeoLocator();
                this.m_GeoLocator.Dock = DockStyle.Right;
                this.m_GeoLocator.Width = Math.Max(200, this.Width / 3);
                this.Controls.Add(this.m_GeoLocator);
                this.m_GeoLocator.RefreshVisibility();
            }
            else if (!GlobalClass.Config.UseGeoTracking && this.m_GeoLocator != null)
            {
                this.Controls.Remove(this.m_GeoLocator);
                this.m_GeoLocator.Dispose();
                this.m_GeoLocator = null;
            }
        }

        /// <summary>
        /// Loads the start page: the operator's start page of the server while logged on, the
        /// program's own page otherwise.
        /// </summary>
        public void UpdateStartpage()
        {
            if (!this.m_ShowStartpage)
                return;
            Server server = ApplicationBaseClass.CurrentServer;
            if (GlobalClass.Status == LogonStatus.LoggedOn && server != null && server.PHPSiteConfiguration != null && !string.IsNullOrEmpty(server.PHPSiteConfiguration.UserStartpage))
                this.m_Startpage.Navigate(server.PHPSiteConfiguration.UserStartpage);
            else
                this.m_Startpage.DocumentText = "<html><body style=\"font-family:sans-serif\"><h2>RennoVo</h2><p>" + System.Web.HttpUtility.HtmlEncode("RennoVo " + ApplicationBaseClass.Version) + "</p></body></html>";
        }

        /// <summary>
        /// Switches the webcam on (its picture below the start page) or, when it runs, off.
        /// </summary>
        public void StartWebCam()
        {
            if (this.m_WebCam != null)
            {
                this.m_WebCam.Stop();
                this.m_WebCam = null;
                this.Controls.Remove(this.m_WebCamPanel);
                this.m_WebCamPanel.Dispose();
                this.m_WebCamPanel = null;
                return;
            }
            if (!WebCam.HasWebCam)
            {
                MessageBox.Show(this, GlobalResources.Language.GetString("WEBCAM_NONE"), GlobalResources.Language.GetString("TITLE_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.m_WebCamPanel = new Panel();
            this.m_WebCamPanel.Size = new Size(160, 120);
            this.m_WebCamPanel.Dock = DockStyle.Left;
            this.Controls.Add(this.m_WebCamPanel);
            this.m_WebCam = new WebCam(this.m_WebCamPanel);
            this.m_WebCam.Start(0);
            this.m_WebCam.RecievedFrameEvent += new RecievedFrameEventHandler(this.OnWebCamFrame);
            this.m_WebCam.GrabFrameAsync();
        }

        /// <summary>
        /// A grabbed frame goes to the server with the next post, as the operator's webcam picture.
        /// </summary>
        private void OnWebCamFrame(object _sender, FrameEventArgs _e)
        {
            UploadPicture picture = new UploadPicture(_e.Frame, true);
            picture.UserId = GlobalClass.CurrentUser != null ? GlobalClass.CurrentUser.SystemId : null;
            DataBox.PostData.WebcamPictures.Enqueue(picture);
        }

        /// <summary>
        /// Lets the chat tabs of users with something waiting blink (the table holds their system
        /// ids).
        /// </summary>
        public void SwitchUserIcons(Hashtable _waiting, bool _blinkState)
        {
            foreach (DynamicCenterControl control in DataBox.RegisteredChatControls.Values)
            {
                bool on = _waiting.ContainsKey(control.SystemId) && _blinkState;
                FontStyle style = on ? FontStyle.Bold : FontStyle.Regular;
                if (control.Font.Style != style)
                    control.Font = new Font(control.Font, style);
            }
        }
    }

    /// <summary>
    /// The chat part of the center: the operator's input box.
    /// </summary>
    public class ChatPanel : UserControl
    {
        private ChatBox m_ChatBox;

        public ChatPanel()
        {
            this.m_ChatBox = new ChatBox();
            this.m_ChatBox.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_ChatBox);
            this.Height = 80;
        }

        public ChatBox ChatBox
        {
            get { return this.m_ChatBox; }
        }
    }

    /// <summary>
    /// The box the operator writes chat messages in.
    /// </summary>
    public class ChatBox : UserControl
    {
        private TXTextControl.TextControl m_TextControl;

        public ChatBox()
        {
            this.m_TextControl = new TXTextControl.TextControl();
            this.m_TextControl.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_TextControl);
        }

        public TXTextControl.TextControl TextControl
        {
            get { return this.m_TextControl; }
        }
    }

    /// <summary>
    /// The map of the visitors: the server's default map with the visitors on it; one visitor
    /// can be selected.
    /// </summary>
    public class GeoLocator : UserControl
    {
        private WebBrowser m_Map;
        private string m_SelectedVisitor = string.Empty;

        public GeoLocator()
        {
            this.m_Map = new WebBrowser();
            this.m_Map.Dock = DockStyle.Fill;
            this.m_Map.ScriptErrorsSuppressed = true;
            this.Controls.Add(this.m_Map);
            // Bound to the browser engine at once, as the chat views are (OpenChat).
            this.m_Map.Navigate("about:blank");
        }

        /// <summary>
        /// The map shows while geo tracking is on and the operator is logged on.
        /// </summary>
        public void RefreshVisibility()
        {
            bool visible = GlobalClass.Config.UseGeoTracking && GlobalClass.Status == LogonStatus.LoggedOn && ApplicationBaseClass.CurrentServer != null;
            // The map page is loaded when the server names one.
            if (visible && !this.Visible && ApplicationBaseClass.CurrentServer.GetGeoDefaultMap() != null)
                this.m_Map.Navigate(ApplicationBaseClass.CurrentServer.GetGeoDefaultMap());
            this.Visible = visible;
        }

        public void SelectVisitor(string _userId, bool _center)
        {
            this.m_SelectedVisitor = _userId ?? string.Empty;
        }

        public void RemoveVisitor(string _userId)
        {
            if (this.m_SelectedVisitor == _userId)
                this.m_SelectedVisitor = string.Empty;
        }
    }
}
