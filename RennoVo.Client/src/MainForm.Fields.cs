using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZALVATRA.Web;

namespace RennoVo
{
    public partial class MainForm : BaseForm
    {
        #region Designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem accountMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alertMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alertsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoAcceptMenuItem;
        private System.Windows.Forms.ToolStripMenuItem awayMenuItem;
        private RennoVo.BottomControl bottomControl;
        private System.Windows.Forms.ToolStripMenuItem bottomPanelMenuItem;
        private System.Windows.Forms.SplitContainer bottomSplitContainer;
        private RennoVo.CenterControl centerControl;
        private System.Windows.Forms.ToolStripStatusLabel connectionStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel extraInfoLabel;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpContentsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpItemMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpItemMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripSeparator helpSeparator1;
        private System.Windows.Forms.ToolStripSeparator helpSeparator2;
        private System.Windows.Forms.ToolStripMenuItem invisibleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inviteMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem inviteMenuItem2;
        private System.Windows.Forms.ToolStripSplitButton inviteSplitButton;
        private RennoVo.LeftControl leftControl;
        private System.Windows.Forms.ToolStripMenuItem leftPanelMenuItem;
        private System.Windows.Forms.SplitContainer leftSplitContainer;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.Timer mainTimer;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem offlineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripSplitButton optionsSplitButton;
        private System.Windows.Forms.ToolStripMenuItem pictureMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programExtraMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem programExtraMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem programMenuItem;
        private System.Windows.Forms.ToolStripSeparator programSeparator1;
        private System.Windows.Forms.ToolStripSeparator programSeparator2;
        private System.Windows.Forms.ToolStripSeparator programSeparator3;
        private System.Windows.Forms.ToolStripMenuItem reportMenuItem;
        private RennoVo.ResourceControl resourceControl;
        private System.Windows.Forms.ToolStripButton rightPanelButton;
        private System.Windows.Forms.ToolStripMenuItem rightPanelMenuItem;
        private System.Windows.Forms.SplitContainer rightSplitContainer;
        private System.Windows.Forms.ToolStripStatusLabel serverInfoLabel;
        private System.Windows.Forms.ToolStripMenuItem statisticsMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem statisticsMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem statisticsMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem statisticsMenuItem4;
        private System.Windows.Forms.ToolStripSeparator statisticsSeparator1;
        private System.Windows.Forms.ToolStripSeparator statisticsSeparator2;
        private System.Windows.Forms.ToolStripSplitButton statisticsSplitButton;
        private System.Windows.Forms.ToolStripMenuItem statusAwayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBusyMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripMenuItem statusMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusOfflineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusOnlineMenuItem;
        private System.Windows.Forms.ToolStripSplitButton statusSplitButton;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStripPanel toolStripPanel1;
        private System.Windows.Forms.ToolStripPanel toolStripPanel2;
        private System.Windows.Forms.ToolStripPanel toolStripPanel3;
        private System.Windows.Forms.ToolStripPanel toolStripPanel4;
        private System.Windows.Forms.ToolStripMenuItem toolbarEmailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarMoreMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarPasswordMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarPictureMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolbarProfileMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolbarSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolbarSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolsFirstMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsSecondMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayAwayMenuItem;
        private System.Windows.Forms.Timer trayBlinkTimer;
        private System.Windows.Forms.ToolStripMenuItem trayBusyMenuItem;
        private System.Windows.Forms.ContextMenuStrip trayContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem trayExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayExtraMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayOfflineMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayOnlineMenuItem;
        private System.Windows.Forms.ToolStripSeparator traySeparator1;
        private System.Windows.Forms.ToolStripSeparator traySeparator2;
        private System.Windows.Forms.ToolStripMenuItem trayShowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayStatusMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel uploadStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel userInfoLabel;
        private System.Windows.Forms.ToolStripMenuItem viewExtrasItemMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewExtrasMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewListDefaultMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewListMenuItem;
        private System.Windows.Forms.ToolStripSeparator viewListSeparator;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel webcamStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem websiteMenuItem;
        #endregion

        #region State
        private static string serverResponseUri = string.Empty;
        private static UserStatus currentUserStatus = UserStatus.Online;
        private static UserStatus autoLoginStatus = UserStatus.Online;
        private static AfterPollAction pollContinueAction = AfterPollAction.Process;
        private static NotifyStatus lastNotifyStatus = NotifyStatus.Online;
        private static Icon currentTrayIcon;
        private static int trayAnimationFrame;
        private static int errorCount;
        private static int pollFailureCount;
        private static bool pollFailed;
        private static bool statusLocked;
        private static bool shutdownStarted;
        private static bool trialDialogShown;
        private static bool automaticLogoffShown;
        private static bool updateCheckStarted;

        private LoginMask loginForm;
        private MessageCenter messageCenterPopup;
        private System.Threading.Timer trialTimer;
        private System.Threading.Timer pollTimer;
        private System.Threading.Timer advertisementTimer;
        private WebConnection webConnection;
        private WebConnection webConnection2;
        private bool isWebConnectionEnabled = true;
        private List<string> pendingIds = new List<string>();
        private List<string> pendingTicketNotifications = new List<string>();
        private bool iconBlinkState;
        private bool activateOnVisible;
        private bool userListChanged;
        private bool isIdleAway;
        private bool isScreenSaverAway;
        private bool autoAwayLocked;
        private bool idlePosted;
        /// <summary>
        /// The knowledge-base resource selector a bot answer (EditBotFeedItem) opened last.
        /// </summary>
        public static QRDResourceSelector BotFeedQRDSelector;
        private string newLogonPassword;
        private string changedPassword;
        private FormWindowState lastWindowState = FormWindowState.Normal;
        #endregion
    }
}
