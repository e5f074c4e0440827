/*
 * A modal dialog that edits one set of proxy settings on a Server: its HTTP fields or its FTP
 * fields, chosen by the EditProxyType passed in. The constructor builds the controls, then
 * ConformControls copies the chosen fields into them and runs the enable chain once. That chain
 * runs from the Internet Explorer checkbox to the proxy-usage checkbox to the authentication
 * checkbox, each handler calling the next, so a change higher up resets every enabled state below
 * it. On OK the values go back to the Server only when the dialog was built to set them; the
 * public properties read the controls directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVo
{
	public class EditProxy : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox cbBypassLocal;
		private System.Windows.Forms.ContextMenu cmEmpty;
		private System.Windows.Forms.Panel pProxy;
		private System.Windows.Forms.CheckBox cbProxyUsage;
		private System.Windows.Forms.CheckBox cbIESettings;
		private System.Windows.Forms.GroupBox gbProxy;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.GroupBox gbAuthentication;
		private System.Windows.Forms.TextBox tbProxyUserName;
		private System.Windows.Forms.TextBox tbProxyUserPass;
		private System.Windows.Forms.Label lbUsername;
		private System.Windows.Forms.Label lbPassword;
		private System.Windows.Forms.GroupBox gbConnection;
		private System.Windows.Forms.NumericUpDown nudFtpPort;
		private System.Windows.Forms.TextBox tbProxyUrl;
		private System.Windows.Forms.Label lbPort;
		private System.Windows.Forms.Label lbUrl;
		private System.Windows.Forms.GroupBox gbFTPProxyTypes;
		private System.Windows.Forms.RadioButton rbFTP6;
		private System.Windows.Forms.RadioButton rbFTP5;
		private System.Windows.Forms.RadioButton rbFTP4;
		private System.Windows.Forms.RadioButton rbFTP3;
		private System.Windows.Forms.RadioButton rbFTP2;
		private System.Windows.Forms.RadioButton rbFTP1;
		private System.Windows.Forms.RadioButton rbFTP0;
		private System.Windows.Forms.CheckBox cbProxyAuth;
		/// <summary>
		/// Selects whether the HTTP or the FTP group of Server fields is loaded and saved.
		/// </summary>
		EditProxyType m_Type;
		/// <summary>
		/// When false, OK leaves m_Server unchanged and the values are reachable only through the
		/// public properties.
		/// </summary>
		private bool m_SetIt;
		private Server m_Server;

		public EditProxy(bool _setIt,Server _server,EditProxyType _type )
		{
			m_SetIt = _setIt;
			m_Server = _server;
			m_Type = _type;
			// The controls must exist before ConformControls fills them, so this order is
			// required.
			InitializeComponent();
			ConformControls();



		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProxy));
            this.cbBypassLocal = new System.Windows.Forms.CheckBox();
            this.cmEmpty = new System.Windows.Forms.ContextMenu();
            this.cbProxyUsage = new System.Windows.Forms.CheckBox();
            this.cbIESettings = new System.Windows.Forms.CheckBox();
            this.gbProxy = new System.Windows.Forms.GroupBox();
            this.pProxy = new System.Windows.Forms.Panel();
            this.tbProxyUserName = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbAuthentication = new System.Windows.Forms.GroupBox();
            this.tbProxyUserPass = new System.Windows.Forms.TextBox();
            this.lbUsername = new System.Windows.Forms.Label();
            this.lbPassword = new System.Windows.Forms.Label();
            this.gbConnection = new System.Windows.Forms.GroupBox();
            this.nudFtpPort = new System.Windows.Forms.NumericUpDown();
            this.tbProxyUrl = new System.Windows.Forms.TextBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.lbUrl = new System.Windows.Forms.Label();
            this.gbFTPProxyTypes = new System.Windows.Forms.GroupBox();
            this.rbFTP6 = new System.Windows.Forms.RadioButton();
            this.rbFTP5 = new System.Windows.Forms.RadioButton();
            this.rbFTP4 = new System.Windows.Forms.RadioButton();
            this.rbFTP3 = new System.Windows.Forms.RadioButton();
            this.rbFTP2 = new System.Windows.Forms.RadioButton();
            this.rbFTP1 = new System.Windows.Forms.RadioButton();
            this.rbFTP0 = new System.Windows.Forms.RadioButton();
            this.cbProxyAuth = new System.Windows.Forms.CheckBox();
            this.gbProxy.SuspendLayout();
            this.pProxy.SuspendLayout();
            this.gbAuthentication.SuspendLayout();
            this.gbConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFtpPort)).BeginInit();
            this.gbFTPProxyTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBypassLocal
            // 
            this.cbBypassLocal.Location = new System.Drawing.Point(8, 232);
            this.cbBypassLocal.Name = "cbBypassLocal";
            this.cbBypassLocal.Size = new System.Drawing.Size(304, 24);
            this.cbBypassLocal.TabIndex = 15;
            this.cbBypassLocal.Text = "Bypass proxy for connections to local servers.";
            // 
            // cbProxyUsage
            // 
            this.cbProxyUsage.Location = new System.Drawing.Point(512, 248);
            this.cbProxyUsage.Name = "cbProxyUsage";
            this.cbProxyUsage.Size = new System.Drawing.Size(304, 24);
            this.cbProxyUsage.TabIndex = 9;
            this.cbProxyUsage.Text = "Enable / disable HTTP Proxy";
            // 
            // cbIESettings
            // 
            this.cbIESettings.Checked = true;
            this.cbIESettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIESettings.Location = new System.Drawing.Point(8, 256);
            this.cbIESettings.Name = "cbIESettings";
            this.cbIESettings.Size = new System.Drawing.Size(520, 24);
            this.cbIESettings.TabIndex = 0;
            this.cbIESettings.Text = "Use my Internet Explorer settings (uncheck to use custom settings)";
            this.cbIESettings.CheckedChanged += new System.EventHandler(this.cbIESettings_CheckedChanged);
            this.cbProxyUsage.CheckedChanged += new System.EventHandler(this.cbProxyUsage_CheckedChanged);
            // 
            // gbProxy
            // 
            this.gbProxy.Controls.Add(this.pProxy);
            this.gbProxy.Controls.Add(this.cbIESettings);
            this.gbProxy.Controls.Add(this.cbBypassLocal);
            this.gbProxy.Location = new System.Drawing.Point(8, 8);
            this.gbProxy.Name = "gbProxy";
            this.gbProxy.Size = new System.Drawing.Size(840, 336);
            this.gbProxy.TabIndex = 11;
            this.gbProxy.TabStop = false;
            this.gbProxy.Text = "Proxy Settings";
            // 
            // pProxy
            // 
            this.pProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.pProxy.Controls.Add(this.tbProxyUserName);
            this.pProxy.Controls.Add(this.btOk);
            this.pProxy.Controls.Add(this.btCancel);
            this.pProxy.Controls.Add(this.gbAuthentication);
            this.pProxy.Controls.Add(this.gbConnection);
            this.pProxy.Controls.Add(this.cbProxyUsage);
            this.pProxy.Controls.Add(this.gbFTPProxyTypes);
            this.pProxy.Controls.Add(this.cbProxyAuth);
            this.pProxy.Location = new System.Drawing.Point(32, 16);
            this.pProxy.Name = "pProxy";
            this.pProxy.Size = new System.Drawing.Size(824, 312);
            this.pProxy.TabIndex = 18;
            // 
            // tbProxyUserName
            // 
            this.tbProxyUserName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbProxyUserName.Location = new System.Drawing.Point(640, 264);
            this.tbProxyUserName.Name = "tbProxyUserName";
            this.tbProxyUserName.Size = new System.Drawing.Size(176, 21);
            this.tbProxyUserName.TabIndex = 16;
            this.tbProxyUserName.Text = "";
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(664, 288);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(128, 24);
            this.btOk.TabIndex = 25;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(520, 288);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(128, 24);
            this.btCancel.TabIndex = 26;
            this.btCancel.Text = "Cancel";
            // 
            // gbAuthentication
            // 
            this.gbAuthentication.Controls.Add(this.tbProxyUserPass);
            this.gbAuthentication.Controls.Add(this.lbUsername);
            this.gbAuthentication.Controls.Add(this.lbPassword);
            this.gbAuthentication.Location = new System.Drawing.Point(464, 104);
            this.gbAuthentication.Name = "gbAuthentication";
            this.gbAuthentication.Size = new System.Drawing.Size(352, 136);
            this.gbAuthentication.TabIndex = 17;
            this.gbAuthentication.TabStop = false;
            this.gbAuthentication.Text = "Authentication Parameters";
            // 
            // tbProxyUserPass
            // 
            this.tbProxyUserPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbProxyUserPass.Location = new System.Drawing.Point(120, 64);
            this.tbProxyUserPass.Name = "tbProxyUserPass";
            this.tbProxyUserPass.PasswordChar = '*';
            this.tbProxyUserPass.Size = new System.Drawing.Size(208, 21);
            this.tbProxyUserPass.TabIndex = 17;
            this.tbProxyUserPass.Text = "";
            // 
            // lbUsername
            // 
            this.lbUsername.Location = new System.Drawing.Point(24, 24);
            this.lbUsername.Name = "lbUsername";
            this.lbUsername.Size = new System.Drawing.Size(88, 23);
            this.lbUsername.TabIndex = 14;
            this.lbUsername.Text = "Username";
            // 
            // lbPassword
            // 
            this.lbPassword.Location = new System.Drawing.Point(24, 64);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(80, 16);
            this.lbPassword.TabIndex = 15;
            this.lbPassword.Text = "Password";
            // 
            // gbConnection
            // 
            this.gbConnection.Controls.Add(this.nudFtpPort);
            this.gbConnection.Controls.Add(this.tbProxyUrl);
            this.gbConnection.Controls.Add(this.lbPort);
            this.gbConnection.Controls.Add(this.lbUrl);
            this.gbConnection.Location = new System.Drawing.Point(16, 8);
            this.gbConnection.Name = "gbConnection";
            this.gbConnection.Size = new System.Drawing.Size(800, 88);
            this.gbConnection.TabIndex = 4;
            this.gbConnection.TabStop = false;
            this.gbConnection.Text = "Connection";
            // 
            // nudFtpPort
            // 
            this.nudFtpPort.Location = new System.Drawing.Point(144, 56);
            this.nudFtpPort.Maximum = new System.Decimal(new int[] {
                                                                       65535,
                                                                       0,
                                                                       0,
                                                                       0});
            this.nudFtpPort.Name = "nudFtpPort";
            this.nudFtpPort.Size = new System.Drawing.Size(176, 21);
            this.nudFtpPort.TabIndex = 7;
            // 
            // tbProxyUrl
            // 
            this.tbProxyUrl.Location = new System.Drawing.Point(144, 24);
            this.tbProxyUrl.Name = "tbProxyUrl";
            this.tbProxyUrl.Size = new System.Drawing.Size(640, 21);
            this.tbProxyUrl.TabIndex = 7;
            this.tbProxyUrl.Text = "";
            // 
            // lbPort
            // 
            this.lbPort.Location = new System.Drawing.Point(24, 56);
            this.lbPort.Name = "lbPort";
            this.lbPort.TabIndex = 3;
            this.lbPort.Text = "Port";
            // 
            // lbUrl
            // 
            this.lbUrl.Location = new System.Drawing.Point(24, 24);
            this.lbUrl.Name = "lbUrl";
            this.lbUrl.TabIndex = 3;
            this.lbUrl.Text = "Url";
            // 
            // gbFTPProxyTypes
            // 
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP6);
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP5);
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP4);
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP3);
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP2);
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP1);
            this.gbFTPProxyTypes.Controls.Add(this.rbFTP0);
            this.gbFTPProxyTypes.Location = new System.Drawing.Point(16, 104);
            this.gbFTPProxyTypes.Name = "gbFTPProxyTypes";
            this.gbFTPProxyTypes.Size = new System.Drawing.Size(416, 192);
            this.gbFTPProxyTypes.TabIndex = 8;
            this.gbFTPProxyTypes.TabStop = false;
            this.gbFTPProxyTypes.Text = "FTP Proxy Types";
            // 
            // rbFTP6
            // 
            this.rbFTP6.Location = new System.Drawing.Point(24, 160);
            this.rbFTP6.Name = "rbFTP6";
            this.rbFTP6.Size = new System.Drawing.Size(360, 24);
            this.rbFTP6.TabIndex = 6;
            this.rbFTP6.Text = "6. TYPE-1: delimited [basicauth] FTP site<ip>:<port>";
            // 
            // rbFTP5
            // 
            this.rbFTP5.Location = new System.Drawing.Point(24, 136);
            this.rbFTP5.Name = "rbFTP5";
            this.rbFTP5.Size = new System.Drawing.Size(360, 24);
            this.rbFTP5.TabIndex = 5;
            this.rbFTP5.Text = "5. TYPE-2: Inline authentication IP/ID/PWD";
            this.rbFTP5.CheckedChanged += new System.EventHandler(this.rbFTP5_CheckedChanged);
            // 
            // rbFTP4
            // 
            this.rbFTP4.Location = new System.Drawing.Point(24, 112);
            this.rbFTP4.Name = "rbFTP4";
            this.rbFTP4.Size = new System.Drawing.Size(360, 24);
            this.rbFTP4.TabIndex = 4;
            this.rbFTP4.Text = "4. TYPE-5: Secure (SITE) IP";
            this.rbFTP4.CheckedChanged += new System.EventHandler(this.rbFTP4_CheckedChanged);
            // 
            // rbFTP3
            // 
            this.rbFTP3.Location = new System.Drawing.Point(24, 88);
            this.rbFTP3.Name = "rbFTP3";
            this.rbFTP3.Size = new System.Drawing.Size(392, 24);
            this.rbFTP3.TabIndex = 3;
            this.rbFTP3.Text = "3. USER with no logon (This is usually a SOCK gateway or Cache running in Gateway " +
                "mode.)";
            // 
            // rbFTP2
            // 
            this.rbFTP2.Location = new System.Drawing.Point(24, 64);
            this.rbFTP2.Name = "rbFTP2";
            this.rbFTP2.Size = new System.Drawing.Size(384, 24);
            this.rbFTP2.TabIndex = 2;
            this.rbFTP2.Text = "2. USER logon@ (Sends \"USER userid@firewall\")";
            // 
            // rbFTP1
            // 
            this.rbFTP1.Location = new System.Drawing.Point(24, 39);
            this.rbFTP1.Name = "rbFTP1";
            this.rbFTP1.Size = new System.Drawing.Size(384, 24);
            this.rbFTP1.TabIndex = 1;
            this.rbFTP1.Text = "1. USER remoteID@remotehostterminal. Login";
            // 
            // rbFTP0
            // 
            this.rbFTP0.Location = new System.Drawing.Point(24, 16);
            this.rbFTP0.Name = "rbFTP0";
            this.rbFTP0.Size = new System.Drawing.Size(384, 24);
            this.rbFTP0.TabIndex = 0;
            this.rbFTP0.Text = "0. USER logon (Sends \"USER userid\")";
            // 
            // cbProxyAuth
            // 
            this.cbProxyAuth.Location = new System.Drawing.Point(480, 96);
            this.cbProxyAuth.Name = "cbProxyAuth";
            this.cbProxyAuth.Size = new System.Drawing.Size(304, 24);
            this.cbProxyAuth.TabIndex = 16;
            this.cbProxyAuth.Text = "Enable proxy authentication";
            this.cbProxyAuth.CheckedChanged += new System.EventHandler(this.cbProxyAuth_CheckedChanged);
            // 
            // EditProxy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(864, 352);
            this.Controls.Add(this.gbProxy);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditProxy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration...";
            this.gbProxy.ResumeLayout(false);
            this.pProxy.ResumeLayout(false);
            this.gbAuthentication.ResumeLayout(false);
            this.gbConnection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudFtpPort)).EndInit();
            this.gbFTPProxyTypes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion


		
		/// <summary>
		/// Each property reads the control's current state, so after the dialog closes it shows
		/// what the user left, whether or not OK was pressed.
		/// </summary>
		public bool StandardProxy{get{return(cbIESettings.Checked);}}
		public bool ProxyAuthentication{get{return(cbProxyAuth.Checked);}}
		public bool ProxyBypassLocal{get{return(cbBypassLocal.Checked);}}
		public bool ProxyUsage{get{return(cbProxyUsage.Checked);}}
		public string ProxyUsername{get{return(tbProxyUserName.Text);}}
		public string ProxyPassword{get{return(tbProxyUserPass.Text);}}
		public string ProxyHost{get{return(tbProxyUrl.Text);}}
		/// <summary>
		/// The spinner allows 0 to 65535, so the conversion cannot overflow an int.
		/// </summary>
		public int ProxyPort{get{return(Convert.ToInt32(nudFtpPort.Value));}}
		public GroupBox ProxyType{get{return(gbFTPProxyTypes);}}
	
		private void ConformControls()
		{
			int port;
			if (m_Type == EditProxyType.HTTPProxy)
			{
				gbFTPProxyTypes.Visible = false;
				// pProxy lies over cbIESettings and cbBypassLocal; with the FTP types hidden their place there is free
				cbIESettings.BringToFront();
				cbBypassLocal.BringToFront();
				cbIESettings.Checked = m_Server.HTTPUseStandardProxy;
				cbProxyUsage.Checked = m_Server.HTTPProxyUsage;
				cbBypassLocal.Checked = m_Server.HTTPProxyBypassLocal;
				cbProxyAuth.Checked = m_Server.HTTPProxyAuthentication;
				tbProxyUserName.Text = m_Server.HTTPProxyUsername;
				tbProxyUserPass.Text = m_Server.HTTPProxyPassword;
				tbProxyUrl.Text = m_Server.HTTPProxyUrl;
				port = m_Server.HTTPProxyPort;
			}
			else
			{
				// an FTP connection has no system proxy to fall back on
				cbIESettings.Checked = false;
				cbIESettings.Enabled = false;
				FTPFunctions.SetProxyType(gbFTPProxyTypes, m_Server.FTPProxyType);
				cbProxyUsage.Checked = m_Server.FTPProxyUsage;
				cbBypassLocal.Checked = m_Server.FTPProxyBypassLocal;
				cbProxyAuth.Checked = m_Server.FTPProxyAuthentication;
				tbProxyUserName.Text = m_Server.FTPProxyUsername;
				tbProxyUserPass.Text = m_Server.FTPProxyPassword;
				tbProxyUrl.Text = m_Server.FTPProxyUrl;
				port = m_Server.FTPProxyPort;
			}
			// NumericUpDown throws when Value is outside its range, so the stored port is clamped
			// first: 70000 becomes 65535 and -5 becomes 0.
			nudFtpPort.Value = Math.Max(nudFtpPort.Minimum, Math.Min(nudFtpPort.Maximum, port));
			// Setting Checked raises CheckedChanged only when the value changes, so no handler
			// would run if the stored value matched the designer default; this call applies the
			// enabled states in every case.
			cbIESettings_CheckedChanged(this, EventArgs.Empty);
		}


		private void btOk_Click(object sender, System.EventArgs e)
		{
			// OK still closes the dialog with DialogResult.OK through the button's DialogResult.
			if (!m_SetIt)
				return;
			if (m_Type == EditProxyType.HTTPProxy)
			{
				m_Server.HTTPUseStandardProxy = cbIESettings.Checked;
				m_Server.HTTPProxyUsage = cbProxyUsage.Checked;
				m_Server.HTTPProxyBypassLocal = cbBypassLocal.Checked;
				m_Server.HTTPProxyAuthentication = cbProxyAuth.Checked;
				m_Server.HTTPProxyUsername = tbProxyUserName.Text;
				m_Server.HTTPProxyPassword = tbProxyUserPass.Text;
				m_Server.HTTPProxyUrl = tbProxyUrl.Text;
				m_Server.HTTPProxyPort = (int)nudFtpPort.Value;
			}
			else
			{
				m_Server.FTPProxyUsage = cbProxyUsage.Checked;
				m_Server.FTPProxyBypassLocal = cbBypassLocal.Checked;
				m_Server.FTPProxyAuthentication = cbProxyAuth.Checked;
				m_Server.FTPProxyUsername = tbProxyUserName.Text;
				m_Server.FTPProxyPassword = tbProxyUserPass.Text;
				m_Server.FTPProxyUrl = tbProxyUrl.Text;
				m_Server.FTPProxyPort = (int)nudFtpPort.Value;
			}
		}

		private void cbProxyAuth_CheckedChanged(object sender, System.EventArgs e)
		{
			// The username box sits in pProxy rather than in gbAuthentication, so it is enabled
			// separately. Reading cbProxyAuth.Enabled keeps both disabled while custom settings
			// are off, even if the box is ticked.
			gbAuthentication.Enabled = tbProxyUserName.Enabled = cbProxyAuth.Enabled && cbProxyAuth.Checked;
		}

		private void cbIESettings_CheckedChanged(object sender, System.EventArgs e)
		{
			// Using the system settings disables custom proxy use, and the next call carries that
			// down to every dependent control.
			cbProxyUsage.Enabled = !cbIESettings.Checked;
			cbProxyUsage_CheckedChanged(sender, e);
		}

		private void cbProxyUsage_CheckedChanged(object sender, System.EventArgs e)
		{
			// With IE settings off and usage ticked this is true, which enables the connection
			// group, the FTP types, the bypass box and the authentication checkbox; if either
			// condition fails, all of them are disabled.
			bool custom = cbProxyUsage.Enabled && cbProxyUsage.Checked;
			gbConnection.Enabled = gbFTPProxyTypes.Enabled = cbBypassLocal.Enabled = cbProxyAuth.Enabled = custom;
			// This runs after cbProxyAuth.Enabled is updated, because the authentication handler
			// reads it.
			cbProxyAuth_CheckedChanged(sender, e);
		}

		// these two proxy types log on to the proxy itself, so they need its credentials
		private void rbFTP4_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ticking the box fires cbProxyAuth_CheckedChanged, which enables the credential
			// fields when custom settings are on; unselecting this type leaves the box as it is.
			if (rbFTP4.Checked)
				cbProxyAuth.Checked = true;
		}

		private void rbFTP5_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbFTP5.Checked)
				cbProxyAuth.Checked = true;
		}
	}
}
