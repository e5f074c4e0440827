/*
 * Builds the main window: nested split panes, toolbar, menus, status strip and tray icon, all
 * wired to MainForm handlers.
 */
using RennoVo.GUI;
using RennoVo.Properties;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Web;
using RennoVo.Lib;

namespace RennoVo
{
	public partial class MainForm : BaseForm
	{
		/// <summary>
		/// Layout stays suspended until every property is set, then resumes once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RennoVo.MainForm));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.bottomSplitContainer = new System.Windows.Forms.SplitContainer();
            this.leftSplitContainer = new System.Windows.Forms.SplitContainer();
            this.leftControl = new RennoVo.LeftControl();
            this.rightSplitContainer = new System.Windows.Forms.SplitContainer();
            this.centerControl = new RennoVo.CenterControl();
            this.resourceControl = new RennoVo.ResourceControl();
            this.bottomControl = new RennoVo.BottomControl();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.statusSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.statusOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBusyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusAwayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusOfflineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolbarPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.autoAcceptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarPasswordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarPictureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarEmailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarMoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.statisticsMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.inviteSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.inviteMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.inviteMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightPanelButton = new System.Windows.Forms.ToolStripButton();
            this.viewExtrasMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewExtrasItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.awayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invisibleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programExtraMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.programSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.programExtraMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.programSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.userInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.serverInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.extraInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.connectionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanel2 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanel3 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanel4 = new System.Windows.Forms.ToolStripPanel();
            this.alertsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsFirstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSecondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightPanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewListDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewListSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.trayBlinkTimer = new System.Windows.Forms.Timer(this.components);
            this.formsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpItemMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpItemMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.trayOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayBusyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayAwayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayOfflineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayShowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.webcamStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.uploadStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.trayExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.trayContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayExtraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.bottomSplitContainer.Panel1.SuspendLayout();
            this.bottomSplitContainer.Panel2.SuspendLayout();
            this.bottomSplitContainer.SuspendLayout();
            this.leftSplitContainer.Panel1.SuspendLayout();
            this.leftSplitContainer.Panel2.SuspendLayout();
            this.leftSplitContainer.SuspendLayout();
            this.rightSplitContainer.Panel1.SuspendLayout();
            this.rightSplitContainer.Panel2.SuspendLayout();
            this.rightSplitContainer.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.trayContextMenuStrip.SuspendLayout();
            base.SuspendLayout();
            this.toolStripContainer.ContentPanel.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this.toolStripContainer.ContentPanel.Controls.Add(this.bottomSplitContainer);
            componentResourceManager.ApplyResources(this.toolStripContainer.ContentPanel, ResourceStrings.StringLookup.Get(135946));
            componentResourceManager.ApplyResources(this.toolStripContainer, ResourceStrings.StringLookup.Get(135990));
            this.toolStripContainer.Name = ResourceStrings.StringLookup.Get(136008);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            componentResourceManager.ApplyResources(this.toolStripContainer.TopToolStripPanel, ResourceStrings.StringLookup.Get(136026));
            this.bottomSplitContainer.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            componentResourceManager.ApplyResources(this.bottomSplitContainer, ResourceStrings.StringLookup.Get(136080));
            this.bottomSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.bottomSplitContainer.Name = ResourceStrings.StringLookup.Get(136096);
            this.bottomSplitContainer.Panel1.Controls.Add(this.leftSplitContainer);
            this.bottomSplitContainer.Panel2.Controls.Add(this.bottomControl);
            componentResourceManager.ApplyResources(this.bottomSplitContainer.Panel2, ResourceStrings.StringLookup.Get(136112));
            this.bottomSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.BottomSplitContainer_SplitterMoved);
            componentResourceManager.ApplyResources(this.leftSplitContainer, ResourceStrings.StringLookup.Get(136142));
            this.leftSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.leftSplitContainer.Name = ResourceStrings.StringLookup.Get(136170);
            this.leftSplitContainer.Panel1.Controls.Add(this.leftControl);
            componentResourceManager.ApplyResources(this.leftSplitContainer.Panel1, ResourceStrings.StringLookup.Get(136198));
            this.leftSplitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.leftSplitContainer.Panel2.Controls.Add(this.rightSplitContainer);
            componentResourceManager.ApplyResources(this.leftSplitContainer.Panel2, ResourceStrings.StringLookup.Get(136240));
            this.leftSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.LeftSplitContainer_SplitterMoved);
            componentResourceManager.ApplyResources(this.leftControl, ResourceStrings.StringLookup.Get(136282));
            this.leftControl.Name = ResourceStrings.StringLookup.Get(136312);
            componentResourceManager.ApplyResources(this.rightSplitContainer, ResourceStrings.StringLookup.Get(136342));
            this.rightSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.rightSplitContainer.Name = ResourceStrings.StringLookup.Get(136372);
            this.rightSplitContainer.Panel1.Controls.Add(this.centerControl);
            this.rightSplitContainer.Panel2.Controls.Add(this.resourceControl);
            componentResourceManager.ApplyResources(this.rightSplitContainer.Panel2, ResourceStrings.StringLookup.Get(136402));
            this.rightSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.RightSplitContainer_SplitterMoved);
            this.centerControl.ActiveControlType = RennoVo.ControlType.Browser;
            this.centerControl.BackColor = System.Drawing.Color.Transparent;
            componentResourceManager.ApplyResources(this.centerControl, ResourceStrings.StringLookup.Get(136446));
            this.centerControl.GeoLocator = null;
            this.centerControl.Name = ResourceStrings.StringLookup.Get(136476);
            this.centerControl.ShowStartpage = true;
            this.centerControl.WebCam = null;
            componentResourceManager.ApplyResources(this.resourceControl, ResourceStrings.StringLookup.Get(136506));
            this.resourceControl.Name = ResourceStrings.StringLookup.Get(136544);
            this.resourceControl.SelectedControl = RennoVo.ResourceControlType.QuickReplyDatabase;
            this.bottomControl.BackColor = System.Drawing.SystemColors.Control;
            componentResourceManager.ApplyResources(this.bottomControl, ResourceStrings.StringLookup.Get(136582));
            this.bottomControl.Name = ResourceStrings.StringLookup.Get(136616);
            this.bottomControl.VisitorsVisible = true;
            componentResourceManager.ApplyResources(this.mainToolStrip, ResourceStrings.StringLookup.Get(136650));
            this.mainToolStrip.GripMargin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.statusSplitButton,
				this.optionsSplitButton,
				this.statisticsSplitButton,
				this.inviteSplitButton
			});
            this.mainToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainToolStrip.Name = ResourceStrings.StringLookup.Get(136666);
            this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolStrip.Stretch = true;
            this.statusSplitButton.BackColor = System.Drawing.SystemColors.Control;
            this.statusSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.statusOnlineMenuItem,
				this.statusBusyMenuItem,
				this.statusAwayMenuItem,
				this.statusOfflineMenuItem
			});
            componentResourceManager.ApplyResources(this.statusSplitButton, ResourceStrings.StringLookup.Get(136682));
            this.statusSplitButton.ForeColor = System.Drawing.Color.Blue;
            this.statusSplitButton.Image = global::RennoVo.Properties.Resources._24PNG_USER_OFFLINE;
            this.statusSplitButton.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.statusSplitButton.Name = ResourceStrings.StringLookup.Get(136706);
            this.statusSplitButton.ButtonClick += new System.EventHandler(this.StatusSplitButton_ButtonClick);
            this.statusOnlineMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_ONLINE;
            componentResourceManager.ApplyResources(this.statusOnlineMenuItem, ResourceStrings.StringLookup.Get(136730));
            this.statusOnlineMenuItem.Name = ResourceStrings.StringLookup.Get(136766);
            this.statusOnlineMenuItem.Click += new System.EventHandler(this.StatusOnlineMenuItem_Click);
            this.statusBusyMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_BUSY;
            componentResourceManager.ApplyResources(this.statusBusyMenuItem, ResourceStrings.StringLookup.Get(136802));
            this.statusBusyMenuItem.Name = ResourceStrings.StringLookup.Get(136834);
            this.statusBusyMenuItem.Click += new System.EventHandler(this.StatusBusyMenuItem_Click);
            this.statusAwayMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_AWAY;
            componentResourceManager.ApplyResources(this.statusAwayMenuItem, ResourceStrings.StringLookup.Get(136866));
            this.statusAwayMenuItem.Name = ResourceStrings.StringLookup.Get(136898);
            this.statusAwayMenuItem.Click += new System.EventHandler(this.StatusAwayMenuItem_Click);
            this.statusOfflineMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_OFFLINE;
            componentResourceManager.ApplyResources(this.statusOfflineMenuItem, ResourceStrings.StringLookup.Get(136930));
            this.statusOfflineMenuItem.Name = ResourceStrings.StringLookup.Get(136968);
            this.statusOfflineMenuItem.Click += new System.EventHandler(this.StatusOfflineMenuItem_Click);
            this.optionsSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolbarPreferencesMenuItem,
				this.toolbarSeparator1,
				this.autoAcceptMenuItem,
				this.toolbarPasswordMenuItem,
				this.toolbarProfileMenuItem,
				this.toolbarPictureMenuItem,
				this.toolbarEmailMenuItem,
				this.toolbarSeparator2,
				this.toolbarMoreMenuItem
			});
            componentResourceManager.ApplyResources(this.optionsSplitButton, ResourceStrings.StringLookup.Get(137006));
            this.optionsSplitButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.optionsSplitButton.Name = ResourceStrings.StringLookup.Get(137026);
            this.optionsSplitButton.Padding = new System.Windows.Forms.Padding(2, 20, 2, 20);
            this.optionsSplitButton.ButtonClick += new System.EventHandler(this.OptionsSplitButton_ButtonClick);
            this.optionsSplitButton.DropDownOpening += new System.EventHandler(this.OptionsSplitButton_DropDownOpening);
            componentResourceManager.ApplyResources(this.toolbarPreferencesMenuItem, ResourceStrings.StringLookup.Get(137046));
            this.toolbarPreferencesMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_103_OPTIONS_COLOR;
            this.toolbarPreferencesMenuItem.Name = ResourceStrings.StringLookup.Get(137076);
            this.toolbarPreferencesMenuItem.Click += new System.EventHandler(this.ToolbarPreferencesMenuItem_Click);
            this.toolbarSeparator1.Name = ResourceStrings.StringLookup.Get(137106);
            componentResourceManager.ApplyResources(this.toolbarSeparator1, ResourceStrings.StringLookup.Get(137148));
            componentResourceManager.ApplyResources(this.autoAcceptMenuItem, ResourceStrings.StringLookup.Get(137190));
            this.autoAcceptMenuItem.CheckOnClick = true;
            this.autoAcceptMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.autoAcceptMenuItem.Name = ResourceStrings.StringLookup.Get(137226);
            this.autoAcceptMenuItem.CheckedChanged += new System.EventHandler(this.AutoAcceptMenuItem_CheckedChanged);
            componentResourceManager.ApplyResources(this.toolbarPasswordMenuItem, ResourceStrings.StringLookup.Get(137262));
            this.toolbarPasswordMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_109_KEY_COLOR;
            this.toolbarPasswordMenuItem.Name = ResourceStrings.StringLookup.Get(137306);
            this.toolbarPasswordMenuItem.Click += new System.EventHandler(this.ToolbarPasswordMenuItem_Click);
            componentResourceManager.ApplyResources(this.toolbarProfileMenuItem, ResourceStrings.StringLookup.Get(137350));
            this.toolbarProfileMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_VISITCARD;
            this.toolbarProfileMenuItem.Name = ResourceStrings.StringLookup.Get(137388);
            this.toolbarProfileMenuItem.Click += new System.EventHandler(this.ToolbarProfileMenuItem_Click);
            componentResourceManager.ApplyResources(this.toolbarPictureMenuItem, ResourceStrings.StringLookup.Get(137426));
            this.toolbarPictureMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_076_CAMERA;
            this.toolbarPictureMenuItem.Name = ResourceStrings.StringLookup.Get(137462);
            this.toolbarPictureMenuItem.Click += new System.EventHandler(this.ToolbarPictureMenuItem_Click);
            componentResourceManager.ApplyResources(this.toolbarEmailMenuItem, ResourceStrings.StringLookup.Get(137498));
            this.toolbarEmailMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_023_EMAIL2_COLOR;
            this.toolbarEmailMenuItem.Name = ResourceStrings.StringLookup.Get(137540);
            this.toolbarEmailMenuItem.Click += new System.EventHandler(this.ToolbarEmailMenuItem_Click);
            this.toolbarSeparator2.Name = ResourceStrings.StringLookup.Get(137582);
            componentResourceManager.ApplyResources(this.toolbarSeparator2, ResourceStrings.StringLookup.Get(137604));
            this.toolbarMoreMenuItem.Name = ResourceStrings.StringLookup.Get(137626);
            componentResourceManager.ApplyResources(this.toolbarMoreMenuItem, ResourceStrings.StringLookup.Get(137664));
            this.toolbarMoreMenuItem.Click += new System.EventHandler(this.ToolbarMoreMenuItem_Click);
            this.statisticsSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.statisticsMenuItem1,
				this.statisticsMenuItem2,
				this.statisticsSeparator1,
				this.statisticsMenuItem3,
				this.statisticsSeparator2,
				this.statisticsMenuItem4
			});
            componentResourceManager.ApplyResources(this.statisticsSplitButton, ResourceStrings.StringLookup.Get(137702));
            this.statisticsSplitButton.Image = global::RennoVo.Properties.Resources._24PNG_181_pie_chart;
            this.statisticsSplitButton.Margin = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.statisticsSplitButton.Name = ResourceStrings.StringLookup.Get(137728);
            this.statisticsSplitButton.Padding = new System.Windows.Forms.Padding(2, 20, 2, 20);
            this.statisticsSplitButton.ButtonClick += new System.EventHandler(this.StatisticsSplitButton_ButtonClick);
            this.statisticsSplitButton.DropDownOpening += new System.EventHandler(this.StatisticsSplitButton_DropDownOpening);
            componentResourceManager.ApplyResources(this.statisticsMenuItem1, ResourceStrings.StringLookup.Get(137754));
            this.statisticsMenuItem1.Image = global::RennoVo.Properties.Resources._16PNG_175_graph_3d_2;
            this.statisticsMenuItem1.Name = ResourceStrings.StringLookup.Get(137790);
            this.statisticsMenuItem1.Click += new System.EventHandler(this.StatisticsMenuItem1_Click);
            componentResourceManager.ApplyResources(this.statisticsMenuItem2, ResourceStrings.StringLookup.Get(137826));
            this.statisticsMenuItem2.Image = global::RennoVo.Properties.Resources._16PNG_175_graph_3d_2;
            this.statisticsMenuItem2.Name = ResourceStrings.StringLookup.Get(137870);
            this.statisticsMenuItem2.Click += new System.EventHandler(this.StatisticsMenuItem2_Click);
            this.statisticsSeparator1.Name = ResourceStrings.StringLookup.Get(137914);
            componentResourceManager.ApplyResources(this.statisticsSeparator1, ResourceStrings.StringLookup.Get(137956));
            componentResourceManager.ApplyResources(this.statisticsMenuItem3, ResourceStrings.StringLookup.Get(137998));
            this.statisticsMenuItem3.Image = global::RennoVo.Properties.Resources._16PNG_174_graph_surface_2;
            this.statisticsMenuItem3.Name = ResourceStrings.StringLookup.Get(138032);
            this.statisticsMenuItem3.Click += new System.EventHandler(this.StatisticsMenuItem3_Click);
            this.statisticsSeparator2.Name = ResourceStrings.StringLookup.Get(138066);
            componentResourceManager.ApplyResources(this.statisticsSeparator2, ResourceStrings.StringLookup.Get(138108));
            componentResourceManager.ApplyResources(this.statisticsMenuItem4, ResourceStrings.StringLookup.Get(138150));
            this.statisticsMenuItem4.Image = global::RennoVo.Properties.Resources._16PNG_175_graph_3d_3;
            this.statisticsMenuItem4.Name = ResourceStrings.StringLookup.Get(138182);
            this.statisticsMenuItem4.Click += new System.EventHandler(this.StatisticsMenuItem4_Click);
            this.inviteSplitButton.BackColor = System.Drawing.SystemColors.Control;
            this.inviteSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.inviteMenuItem1,
				this.inviteMenuItem2
			});
            this.inviteSplitButton.Image = global::RennoVo.Properties.Resources._24PNG_auto_invite;
            componentResourceManager.ApplyResources(this.inviteSplitButton, ResourceStrings.StringLookup.Get(138214));
            this.inviteSplitButton.Margin = new System.Windows.Forms.Padding(0, 1, 10, 1);
            this.inviteSplitButton.Name = ResourceStrings.StringLookup.Get(138254);
            this.inviteSplitButton.Padding = new System.Windows.Forms.Padding(2, 20, 2, 20);
            this.inviteSplitButton.ButtonClick += new System.EventHandler(this.InviteSplitButton_ButtonClick);
            this.inviteMenuItem1.Name = ResourceStrings.StringLookup.Get(138294);
            componentResourceManager.ApplyResources(this.inviteMenuItem1, ResourceStrings.StringLookup.Get(138348));
            this.inviteMenuItem1.Click += new System.EventHandler(this.InviteMenuItem1_Click);
            this.inviteMenuItem2.Name = ResourceStrings.StringLookup.Get(138402);
            componentResourceManager.ApplyResources(this.inviteMenuItem2, ResourceStrings.StringLookup.Get(138460));
            this.inviteMenuItem2.Click += new System.EventHandler(this.InviteMenuItem2_Click);
            this.rightPanelButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.rightPanelButton.AutoToolTip = false;
            this.rightPanelButton.CheckOnClick = true;
            this.rightPanelButton.Image = global::RennoVo.Properties.Resources._24PNG_133_VIEW_COLOR;
            componentResourceManager.ApplyResources(this.rightPanelButton, ResourceStrings.StringLookup.Get(138518));
            this.rightPanelButton.Margin = new System.Windows.Forms.Padding(0, 2, 5, 3);
            this.rightPanelButton.Name = ResourceStrings.StringLookup.Get(138546);
            this.rightPanelButton.CheckedChanged += new System.EventHandler(this.RightPanelButton_CheckedChanged);
            this.viewExtrasMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.viewExtrasItemMenuItem
			});
            this.viewExtrasMenuItem.Name = ResourceStrings.StringLookup.Get(138574);
            componentResourceManager.ApplyResources(this.viewExtrasMenuItem, ResourceStrings.StringLookup.Get(138622));
            this.viewExtrasItemMenuItem.Name = ResourceStrings.StringLookup.Get(138670);
            componentResourceManager.ApplyResources(this.viewExtrasItemMenuItem, ResourceStrings.StringLookup.Get(138704));
            this.viewExtrasItemMenuItem.Click += new System.EventHandler(this.ViewExtrasItemMenuItem_Click);
            this.programSeparator1.Name = ResourceStrings.StringLookup.Get(138738);
            componentResourceManager.ApplyResources(this.programSeparator1, ResourceStrings.StringLookup.Get(138772));
            this.statusMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.onlineMenuItem,
				this.awayMenuItem,
				this.invisibleMenuItem,
				this.offlineMenuItem
			});
            this.statusMenuItem.Name = ResourceStrings.StringLookup.Get(138806);
            componentResourceManager.ApplyResources(this.statusMenuItem, ResourceStrings.StringLookup.Get(138830));
            this.onlineMenuItem.Checked = true;
            this.onlineMenuItem.CheckOnClick = true;
            this.onlineMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onlineMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_ONLINE;
            this.onlineMenuItem.Name = ResourceStrings.StringLookup.Get(138854);
            componentResourceManager.ApplyResources(this.onlineMenuItem, ResourceStrings.StringLookup.Get(138878));
            this.onlineMenuItem.Click += new System.EventHandler(this.OnlineMenuItem_Click);
            this.awayMenuItem.CheckOnClick = true;
            this.awayMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_BUSY;
            this.awayMenuItem.Name = ResourceStrings.StringLookup.Get(138902);
            componentResourceManager.ApplyResources(this.awayMenuItem, ResourceStrings.StringLookup.Get(138922));
            this.awayMenuItem.Click += new System.EventHandler(this.AwayMenuItem_Click);
            this.invisibleMenuItem.CheckOnClick = true;
            this.invisibleMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_AWAY;
            this.invisibleMenuItem.Name = ResourceStrings.StringLookup.Get(138942);
            componentResourceManager.ApplyResources(this.invisibleMenuItem, ResourceStrings.StringLookup.Get(138962));
            this.invisibleMenuItem.Click += new System.EventHandler(this.InvisibleMenuItem_Click);
            this.offlineMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_OFFLINE;
            this.offlineMenuItem.Name = ResourceStrings.StringLookup.Get(138982);
            componentResourceManager.ApplyResources(this.offlineMenuItem, ResourceStrings.StringLookup.Get(139008));
            this.offlineMenuItem.Click += new System.EventHandler(this.OfflineMenuItem_Click);
            componentResourceManager.ApplyResources(this.preferencesMenuItem, ResourceStrings.StringLookup.Get(139034));
            this.preferencesMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_103_OPTIONS_COLOR;
            this.preferencesMenuItem.Name = ResourceStrings.StringLookup.Get(139072);
            this.preferencesMenuItem.Click += new System.EventHandler(this.PreferencesMenuItem_Click);
            this.programMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.preferencesMenuItem,
				this.programSeparator1,
				this.statusMenuItem,
				this.accountMenuItem,
				this.pictureMenuItem,
				this.programExtraMenuItem1,
				this.programSeparator2,
				this.programExtraMenuItem2,
				this.programSeparator3,
				this.exitMenuItem
			});
            this.programMenuItem.Name = ResourceStrings.StringLookup.Get(139110);
            componentResourceManager.ApplyResources(this.programMenuItem, ResourceStrings.StringLookup.Get(139134));
            this.programMenuItem.DropDownOpening += new System.EventHandler(this.ProgramMenuItem_DropDownOpening);
            this.accountMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.optionsMenuItem,
				this.reportMenuItem,
				this.fileMenuItem
			});
            this.accountMenuItem.Name = ResourceStrings.StringLookup.Get(139158);
            componentResourceManager.ApplyResources(this.accountMenuItem, ResourceStrings.StringLookup.Get(139188));
            componentResourceManager.ApplyResources(this.optionsMenuItem, ResourceStrings.StringLookup.Get(139218));
            this.optionsMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_109_KEY_COLOR;
            this.optionsMenuItem.Name = ResourceStrings.StringLookup.Get(139258);
            this.optionsMenuItem.Click += new System.EventHandler(this.OptionsMenuItem_Click);
            componentResourceManager.ApplyResources(this.reportMenuItem, ResourceStrings.StringLookup.Get(139298));
            this.reportMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_VISITCARD;
            this.reportMenuItem.Name = ResourceStrings.StringLookup.Get(139336);
            this.reportMenuItem.Click += new System.EventHandler(this.ReportMenuItem_Click);
            componentResourceManager.ApplyResources(this.fileMenuItem, ResourceStrings.StringLookup.Get(139374));
            this.fileMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_023_EMAIL2_COLOR;
            this.fileMenuItem.Name = ResourceStrings.StringLookup.Get(139420);
            this.fileMenuItem.Click += new System.EventHandler(this.FileMenuItem_Click);
            this.pictureMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_076_CAMERA;
            this.pictureMenuItem.Name = ResourceStrings.StringLookup.Get(139466);
            componentResourceManager.ApplyResources(this.pictureMenuItem, ResourceStrings.StringLookup.Get(139490));
            this.pictureMenuItem.Click += new System.EventHandler(this.PictureMenuItem_Click);
            this.programExtraMenuItem1.Name = ResourceStrings.StringLookup.Get(139514);
            componentResourceManager.ApplyResources(this.programExtraMenuItem1, ResourceStrings.StringLookup.Get(139548));
            this.programExtraMenuItem1.Click += new System.EventHandler(this.ProgramExtraMenuItem1_Click);
            this.programSeparator2.Name = ResourceStrings.StringLookup.Get(139582);
            componentResourceManager.ApplyResources(this.programSeparator2, ResourceStrings.StringLookup.Get(139632));
            this.programExtraMenuItem2.Name = ResourceStrings.StringLookup.Get(139682);
            componentResourceManager.ApplyResources(this.programExtraMenuItem2, ResourceStrings.StringLookup.Get(139734));
            this.programExtraMenuItem2.Click += new System.EventHandler(this.ProgramExtraMenuItem2_Click);
            this.programSeparator3.Name = ResourceStrings.StringLookup.Get(139786);
            componentResourceManager.ApplyResources(this.programSeparator3, ResourceStrings.StringLookup.Get(139826));
            componentResourceManager.ApplyResources(this.exitMenuItem, ResourceStrings.StringLookup.Get(139866));
            this.exitMenuItem.Name = ResourceStrings.StringLookup.Get(139886);
            this.exitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            this.helpSeparator1.Name = ResourceStrings.StringLookup.Get(139906);
            componentResourceManager.ApplyResources(this.helpSeparator1, ResourceStrings.StringLookup.Get(139934));
            this.userInfoLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.userInfoLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            componentResourceManager.ApplyResources(this.userInfoLabel, ResourceStrings.StringLookup.Get(139962));
            this.userInfoLabel.Name = ResourceStrings.StringLookup.Get(139982);
            this.userInfoLabel.Padding = new System.Windows.Forms.Padding(2, 0, 20, 0);
            componentResourceManager.ApplyResources(this.serverInfoLabel, ResourceStrings.StringLookup.Get(140002));
            this.serverInfoLabel.Name = ResourceStrings.StringLookup.Get(140026);
            this.serverInfoLabel.Padding = new System.Windows.Forms.Padding(2, 0, 20, 0);
            this.extraInfoLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.extraInfoLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            componentResourceManager.ApplyResources(this.extraInfoLabel, ResourceStrings.StringLookup.Get(140050));
            this.extraInfoLabel.Name = ResourceStrings.StringLookup.Get(140076);
            this.extraInfoLabel.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.mainTimer.Enabled = true;
            this.mainTimer.Interval = 700;
            this.mainTimer.Tick += new System.EventHandler(this.MainTimer_Tick);
            componentResourceManager.ApplyResources(this.connectionStatusLabel, ResourceStrings.StringLookup.Get(140102));
            this.connectionStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.connectionStatusLabel.Image = global::RennoVo.Properties.Resources._16PNG_020_MONITOR_OFF_COLOR;
            this.connectionStatusLabel.Name = ResourceStrings.StringLookup.Get(140134);
            this.connectionStatusLabel.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            componentResourceManager.ApplyResources(this.toolStripPanel1, ResourceStrings.StringLookup.Get(140166));
            this.toolStripPanel1.Name = ResourceStrings.StringLookup.Get(140208);
            this.toolStripPanel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel1.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            componentResourceManager.ApplyResources(this.toolStripPanel2, ResourceStrings.StringLookup.Get(140250));
            this.toolStripPanel2.Name = ResourceStrings.StringLookup.Get(140290);
            this.toolStripPanel2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel2.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            componentResourceManager.ApplyResources(this.toolStripPanel3, ResourceStrings.StringLookup.Get(140330));
            this.toolStripPanel3.Name = ResourceStrings.StringLookup.Get(140368);
            this.toolStripPanel3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel3.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            componentResourceManager.ApplyResources(this.toolStripPanel4, ResourceStrings.StringLookup.Get(140406));
            this.toolStripPanel4.Name = ResourceStrings.StringLookup.Get(140450);
            this.toolStripPanel4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel4.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.alertsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.alertMenuItem
			});
            this.alertsMenuItem.Name = ResourceStrings.StringLookup.Get(140494);
            componentResourceManager.ApplyResources(this.alertsMenuItem, ResourceStrings.StringLookup.Get(140516));
            this.alertMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_216_WARNING_COLOR;
            this.alertMenuItem.Name = ResourceStrings.StringLookup.Get(140538);
            componentResourceManager.ApplyResources(this.alertMenuItem, ResourceStrings.StringLookup.Get(140578));
            this.alertMenuItem.Click += new System.EventHandler(this.AlertMenuItem_Click);
            this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolsFirstMenuItem,
				this.toolsSecondMenuItem
			});
            this.toolsMenuItem.Name = ResourceStrings.StringLookup.Get(140618);
            componentResourceManager.ApplyResources(this.toolsMenuItem, ResourceStrings.StringLookup.Get(140642));
            this.toolsFirstMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_143_TABLET_PC_COLOR;
            this.toolsFirstMenuItem.Name = ResourceStrings.StringLookup.Get(140666);
            componentResourceManager.ApplyResources(this.toolsFirstMenuItem, ResourceStrings.StringLookup.Get(140706));
            this.toolsFirstMenuItem.Click += new System.EventHandler(this.ToolsFirstMenuItem_Click);
            this.toolsSecondMenuItem.Name = ResourceStrings.StringLookup.Get(140746);
            componentResourceManager.ApplyResources(this.toolsSecondMenuItem, ResourceStrings.StringLookup.Get(140800));
            this.toolsSecondMenuItem.Click += new System.EventHandler(this.ToolsSecondMenuItem_Click);
            this.bottomPanelMenuItem.CheckOnClick = true;
            this.bottomPanelMenuItem.Name = ResourceStrings.StringLookup.Get(140854);
            componentResourceManager.ApplyResources(this.bottomPanelMenuItem, ResourceStrings.StringLookup.Get(140900));
            this.bottomPanelMenuItem.CheckedChanged += new System.EventHandler(this.BottomPanelMenuItem_CheckedChanged);
            this.leftPanelMenuItem.CheckOnClick = true;
            this.leftPanelMenuItem.Name = ResourceStrings.StringLookup.Get(140946);
            componentResourceManager.ApplyResources(this.leftPanelMenuItem, ResourceStrings.StringLookup.Get(140988));
            this.leftPanelMenuItem.CheckedChanged += new System.EventHandler(this.LeftPanelMenuItem_CheckedChanged);
            this.rightPanelMenuItem.CheckOnClick = true;
            this.rightPanelMenuItem.Name = ResourceStrings.StringLookup.Get(141030);
            componentResourceManager.ApplyResources(this.rightPanelMenuItem, ResourceStrings.StringLookup.Get(141074));
            this.rightPanelMenuItem.CheckedChanged += new System.EventHandler(this.RightPanelMenuItem_CheckedChanged);
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.leftPanelMenuItem,
				this.bottomPanelMenuItem,
				this.rightPanelMenuItem,
				this.viewExtrasMenuItem,
				this.viewListMenuItem
			});
            this.viewMenuItem.Name = ResourceStrings.StringLookup.Get(141118);
            componentResourceManager.ApplyResources(this.viewMenuItem, ResourceStrings.StringLookup.Get(141144));
            this.viewListMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.viewListDefaultMenuItem,
				this.viewListSeparator
			});
            this.viewListMenuItem.Name = ResourceStrings.StringLookup.Get(141170);
            componentResourceManager.ApplyResources(this.viewListMenuItem, ResourceStrings.StringLookup.Get(141192));
            this.viewListMenuItem.DropDownOpening += new System.EventHandler(this.ViewListMenuItem_DropDownOpening);
            this.viewListDefaultMenuItem.Checked = true;
            this.viewListDefaultMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            componentResourceManager.ApplyResources(this.viewListDefaultMenuItem, ResourceStrings.StringLookup.Get(141214));
            this.viewListDefaultMenuItem.Name = ResourceStrings.StringLookup.Get(141254);
            this.viewListDefaultMenuItem.Click += new System.EventHandler(this.ViewListDefaultMenuItem_Click);
            this.viewListSeparator.Name = ResourceStrings.StringLookup.Get(141294);
            componentResourceManager.ApplyResources(this.viewListSeparator, ResourceStrings.StringLookup.Get(141314));
            this.trayBlinkTimer.Interval = 250;
            this.trayBlinkTimer.Tick += new System.EventHandler(this.TrayBlinkTimer_Tick);
            this.formsMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_FORMS;
            this.formsMenuItem.Name = ResourceStrings.StringLookup.Get(141334);
            componentResourceManager.ApplyResources(this.formsMenuItem, ResourceStrings.StringLookup.Get(141364));
            this.formsMenuItem.Click += new System.EventHandler(this.FormsMenuItem_Click);
            this.websiteMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_053_DOC_WEB2_COLOR;
            this.websiteMenuItem.Name = ResourceStrings.StringLookup.Get(141394);
            componentResourceManager.ApplyResources(this.websiteMenuItem, ResourceStrings.StringLookup.Get(141436));
            this.websiteMenuItem.Click += new System.EventHandler(this.WebsiteMenuItem_Click);
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.helpContentsMenuItem,
				this.websiteMenuItem,
				this.helpSeparator1,
				this.helpItemMenuItem1,
				this.helpItemMenuItem2,
				this.helpSeparator2,
				this.formsMenuItem
			});
            this.helpMenuItem.Name = ResourceStrings.StringLookup.Get(141478);
            componentResourceManager.ApplyResources(this.helpMenuItem, ResourceStrings.StringLookup.Get(141498));
            this.helpContentsMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_14_HELP_COLOR;
            this.helpContentsMenuItem.Name = ResourceStrings.StringLookup.Get(141518);
            componentResourceManager.ApplyResources(this.helpContentsMenuItem, ResourceStrings.StringLookup.Get(141550));
            this.helpContentsMenuItem.Click += new System.EventHandler(this.HelpContentsMenuItem_Click);
            this.helpItemMenuItem1.Name = ResourceStrings.StringLookup.Get(141582);
            componentResourceManager.ApplyResources(this.helpItemMenuItem1, ResourceStrings.StringLookup.Get(141614));
            this.helpItemMenuItem1.Click += new System.EventHandler(this.HelpItemMenuItem1_Click);
            this.helpItemMenuItem2.Name = ResourceStrings.StringLookup.Get(141646);
            componentResourceManager.ApplyResources(this.helpItemMenuItem2, ResourceStrings.StringLookup.Get(141688));
            this.helpItemMenuItem2.Click += new System.EventHandler(this.HelpItemMenuItem2_Click);
            this.helpSeparator2.Name = ResourceStrings.StringLookup.Get(141730);
            componentResourceManager.ApplyResources(this.helpSeparator2, ResourceStrings.StringLookup.Get(141772));
            this.mainMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            componentResourceManager.ApplyResources(this.mainMenuStrip, ResourceStrings.StringLookup.Get(141814));
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.programMenuItem,
				this.viewMenuItem,
				this.toolsMenuItem,
				this.helpMenuItem,
				this.alertsMenuItem
			});
            this.mainMenuStrip.Name = ResourceStrings.StringLookup.Get(141830);
            this.mainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.trayOnlineMenuItem.CheckOnClick = true;
            componentResourceManager.ApplyResources(this.trayOnlineMenuItem, ResourceStrings.StringLookup.Get(141846));
            this.trayOnlineMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_ONLINE;
            this.trayOnlineMenuItem.Name = ResourceStrings.StringLookup.Get(141896);
            this.trayOnlineMenuItem.Click += new System.EventHandler(this.TrayOnlineMenuItem_Click);
            this.trayBusyMenuItem.CheckOnClick = true;
            componentResourceManager.ApplyResources(this.trayBusyMenuItem, ResourceStrings.StringLookup.Get(141946));
            this.trayBusyMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_BUSY;
            this.trayBusyMenuItem.Name = ResourceStrings.StringLookup.Get(141992);
            this.trayBusyMenuItem.Click += new System.EventHandler(this.TrayBusyMenuItem_Click);
            this.trayStatusMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.trayOnlineMenuItem,
				this.trayBusyMenuItem,
				this.trayAwayMenuItem,
				this.trayOfflineMenuItem
			});
            componentResourceManager.ApplyResources(this.trayStatusMenuItem, ResourceStrings.StringLookup.Get(142038));
            this.trayStatusMenuItem.Name = ResourceStrings.StringLookup.Get(142076);
            componentResourceManager.ApplyResources(this.trayAwayMenuItem, ResourceStrings.StringLookup.Get(142114));
            this.trayAwayMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_AWAY;
            this.trayAwayMenuItem.Name = ResourceStrings.StringLookup.Get(142160);
            this.trayAwayMenuItem.Click += new System.EventHandler(this.TrayAwayMenuItem_Click);
            this.trayOfflineMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_USER_OFFLINE;
            this.trayOfflineMenuItem.Name = ResourceStrings.StringLookup.Get(142206);
            componentResourceManager.ApplyResources(this.trayOfflineMenuItem, ResourceStrings.StringLookup.Get(142230));
            this.trayOfflineMenuItem.Click += new System.EventHandler(this.TrayOfflineMenuItem_Click);
            componentResourceManager.ApplyResources(this.trayShowMenuItem, ResourceStrings.StringLookup.Get(142254));
            this.trayShowMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_406_UP_COLOR;
            this.trayShowMenuItem.Name = ResourceStrings.StringLookup.Get(142272);
            this.trayShowMenuItem.Click += new System.EventHandler(this.TrayShowMenuItem_Click);
            this.traySeparator1.Name = ResourceStrings.StringLookup.Get(142290);
            componentResourceManager.ApplyResources(this.traySeparator1, ResourceStrings.StringLookup.Get(142312));
            this.mainStatusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mainStatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.connectionStatusLabel,
				this.userInfoLabel,
				this.extraInfoLabel,
				this.serverInfoLabel,
				this.statusLabel,
				this.webcamStatusLabel,
				this.uploadStatusLabel
			});
            componentResourceManager.ApplyResources(this.mainStatusStrip, ResourceStrings.StringLookup.Get(142334));
            this.mainStatusStrip.Name = ResourceStrings.StringLookup.Get(142350);
            componentResourceManager.ApplyResources(this.statusLabel, ResourceStrings.StringLookup.Get(142366));
            this.statusLabel.BackColor = System.Drawing.SystemColors.Info;
            this.statusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.statusLabel.Image = global::RennoVo.Properties.Resources._16PNG_031_CLOCK_COLOR;
            this.statusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
            this.statusLabel.Name = ResourceStrings.StringLookup.Get(142414);
            this.statusLabel.Click += new System.EventHandler(this.StatusLabel_Click);
            componentResourceManager.ApplyResources(this.webcamStatusLabel, ResourceStrings.StringLookup.Get(142462));
            this.webcamStatusLabel.BackColor = System.Drawing.SystemColors.Info;
            this.webcamStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.webcamStatusLabel.Image = global::RennoVo.Properties.Resources._16PNG_076_CAMERA;
            this.webcamStatusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
            this.webcamStatusLabel.Name = ResourceStrings.StringLookup.Get(142486);
            this.webcamStatusLabel.Click += new System.EventHandler(this.WebcamStatusLabel_Click);
            this.uploadStatusLabel.Image = global::RennoVo.Properties.Resources._32PNG_309_WEB_UPLOAD_COLOR;
            this.uploadStatusLabel.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
            this.uploadStatusLabel.Name = ResourceStrings.StringLookup.Get(142510);
            componentResourceManager.ApplyResources(this.uploadStatusLabel, ResourceStrings.StringLookup.Get(142542));
            componentResourceManager.ApplyResources(this.trayExitMenuItem, ResourceStrings.StringLookup.Get(142574));
            this.trayExitMenuItem.Image = global::RennoVo.Properties.Resources._16PNG_213_EXIT;
            this.trayExitMenuItem.Name = ResourceStrings.StringLookup.Get(142608);
            this.trayExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            this.traySeparator2.Name = ResourceStrings.StringLookup.Get(142642);
            componentResourceManager.ApplyResources(this.traySeparator2, ResourceStrings.StringLookup.Get(142660));
            this.trayContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.trayShowMenuItem,
				this.traySeparator1,
				this.trayStatusMenuItem,
				this.traySeparator2,
				this.trayExtraMenuItem,
				this.trayExitMenuItem
			});
            this.trayContextMenuStrip.Name = ResourceStrings.StringLookup.Get(142678);
            this.trayContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            componentResourceManager.ApplyResources(this.trayContextMenuStrip, ResourceStrings.StringLookup.Get(142700));
            this.trayContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.TrayContextMenuStrip_Opening);
            componentResourceManager.ApplyResources(this.trayExtraMenuItem, ResourceStrings.StringLookup.Get(142722));
            this.trayExtraMenuItem.Name = ResourceStrings.StringLookup.Get(142770);
            this.trayExtraMenuItem.Click += new System.EventHandler(this.TrayExtraMenuItem_Click);
            this.notifyIcon.ContextMenuStrip = this.trayContextMenuStrip;
            this.notifyIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDown);
            this.AllowDrop = true;
            componentResourceManager.ApplyResources(this, ResourceStrings.StringLookup.Get(142818));
            this.BackColor = System.Drawing.SystemColors.Control;
            base.Controls.Add(this.toolStripPanel1);
            base.Controls.Add(this.toolStripPanel2);
            base.Controls.Add(this.toolStripPanel3);
            base.Controls.Add(this.toolStripPanel4);
            base.Controls.Add(this.toolStripContainer);
            base.Controls.Add(this.mainMenuStrip);
            base.Controls.Add(this.mainStatusStrip);
            base.Name = ResourceStrings.StringLookup.Get(142832);
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.ClientSizeChanged += new System.EventHandler(this.MainForm_ClientSizeChanged);
            this.DragLeave += new System.EventHandler(this.MainForm_DragLeave);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.bottomSplitContainer.Panel1.ResumeLayout(false);
            this.bottomSplitContainer.Panel2.ResumeLayout(false);
            this.bottomSplitContainer.ResumeLayout(false);
            this.leftSplitContainer.Panel1.ResumeLayout(false);
            this.leftSplitContainer.Panel2.ResumeLayout(false);
            this.leftSplitContainer.ResumeLayout(false);
            this.rightSplitContainer.Panel1.ResumeLayout(false);
            this.rightSplitContainer.Panel2.ResumeLayout(false);
            this.rightSplitContainer.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.trayContextMenuStrip.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
		}
	}
}
