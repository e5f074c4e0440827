using System;
using System.Collections;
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

        public CenterControl()
        {
            this.m_Chat = new ChatPanel();
            this.m_Chat.Dock = DockStyle.Bottom;
            this.m_Startpage = new WebBrowser();
            this.m_Startpage.Dock = DockStyle.Fill;
            this.m_Startpage.ScriptErrorsSuppressed = true;
            this.Controls.Add(this.m_Startpage);
            this.Controls.Add(this.m_Chat);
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
