/*
 * A dialog for choosing which server profile to use and for adding, editing or deleting profiles.
 * The combo box is refilled from the ServerList through FillComboBox whenever the list changes,
 * and each change is saved with ApplicationBaseClass.SaveServerProfiles. While the edit dialog is
 * open, the form listens to the ServerResourceWatcher. If the watcher reports an edit, the list is
 * refilled and the form closes with Reload set, which the caller reads afterwards along with the
 * other properties. A timer makes the title blink.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using ZALVATRA.NativeApi;
using ZALVATRA.Web;

namespace RennoVo
{
	public class ServerSelect : System.Windows.Forms.Form
	{
        private ServerResourceWatcher m_ServerResourceWatcher;

		private System.Windows.Forms.ComboBox cbServer;
		private System.Windows.Forms.Label lbSelectServer;
		private System.Windows.Forms.Button btNew;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.GroupBox gbConfig;
        private System.Windows.Forms.Button btServerSetup;
        private System.Windows.Forms.Button btServerPage;
        private System.Windows.Forms.ToolTip ttCreateServer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Timer tiButton;

		private string m_Password;
		private string m_Username;
		private bool m_Reload;

		private ClientConfiguration m_Config;
		private ServerList m_Servers;
		private ServerInformations m_EditWindow;

		public ServerSelect(int _selectedIndex, ClientConfiguration _config, ServerList _servers, ServerResourceWatcher _serverResourceWatcher)
		{
			m_Config = _config;
			m_Servers = _servers;
            m_ServerResourceWatcher = _serverResourceWatcher;
			InitializeComponent();
			m_Servers.FillComboBox(null, cbServer, new Button[] { btEdit, btDelete });
			// Set after InitializeComponent, these override the designer's DisplayMember of Host,
			// so items are shown and valued by Name.
			cbServer.DisplayMember = "Name";
			cbServer.ValueMember = "Name";
			// Keeps the selection in range; with too few servers, SelectedIndex is left as it is.
			// _selectedIndex must not be below -1, because SelectedIndex rejects such values.
			if(m_Servers.Count > _selectedIndex)
				cbServer.SelectedIndex = _selectedIndex;
			btServerSetup.Text = "RennoVo " + ApplicationBaseClass.Version;
			// The text is taken once, here; a later change of selection does not update the
			// button.
			btServerPage.Text = cbServer.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerSelect));
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.lbSelectServer = new System.Windows.Forms.Label();
            this.btNew = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.gbConfig = new System.Windows.Forms.GroupBox();
            this.btServerSetup = new System.Windows.Forms.Button();
            this.btServerPage = new System.Windows.Forms.Button();
            this.ttCreateServer = new System.Windows.Forms.ToolTip(this.components);
            this.tiButton = new System.Windows.Forms.Timer(this.components);
            this.gbConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbServer
            // 
            resources.ApplyResources(this.cbServer, "cbServer");
            this.cbServer.DisplayMember = "Host";
            this.cbServer.DropDownWidth = 195;
            this.cbServer.FormattingEnabled = true;
            this.cbServer.Name = "cbServer";
            // 
            // lbSelectServer
            // 
            resources.ApplyResources(this.lbSelectServer, "lbSelectServer");
            this.lbSelectServer.Name = "lbSelectServer";
            // 
            // btNew
            // 
            resources.ApplyResources(this.btNew, "btNew");
            this.btNew.Name = "btNew";
            this.ttCreateServer.SetToolTip(this.btNew, resources.GetString("btNew.ToolTip"));
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btEdit
            // 
            resources.ApplyResources(this.btEdit, "btEdit");
            this.btEdit.Name = "btEdit";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Name = "btDelete";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // gbConfig
            // 
            resources.ApplyResources(this.gbConfig, "gbConfig");
            this.gbConfig.Controls.Add(this.btNew);
            this.gbConfig.Controls.Add(this.btDelete);
            this.gbConfig.Controls.Add(this.btEdit);
            this.gbConfig.Name = "gbConfig";
            this.gbConfig.TabStop = false;
            // 
            // btServerSetup
            // 
            this.btServerSetup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btServerSetup.BackgroundImage = global::RennoVo.Properties.Resources.button;
            this.btServerSetup.FlatAppearance.BorderSize = 0;
            this.btServerSetup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btServerSetup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(246)))));
            this.btServerSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.btServerSetup, "btServerSetup");
            this.btServerSetup.Name = "btServerSetup";
            this.btServerSetup.UseVisualStyleBackColor = false;
            this.btServerSetup.Click += new System.EventHandler(this.btServerSetup_Click);
            // 
            // btServerPage
            // 
            this.btServerPage.BackColor = System.Drawing.Color.White;
            this.btServerPage.BackgroundImage = global::RennoVo.Properties.Resources.button;
            this.btServerPage.FlatAppearance.BorderSize = 0;
            this.btServerPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btServerPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(246)))));
            this.btServerPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.btServerPage, "btServerPage");
            this.btServerPage.Name = "btServerPage";
            this.btServerPage.UseVisualStyleBackColor = false;
            this.btServerPage.Click += new System.EventHandler(this.btServerPage_Click);
            // 
            // ttCreateServer
            // 
            this.ttCreateServer.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttCreateServer.ToolTipTitle = "Info";
            // 
            // tiButton
            // 
            this.tiButton.Enabled = true;
            this.tiButton.Interval = 150;
            this.tiButton.Tick += new System.EventHandler(this.tiButton_Tick);
            // 
            // ServerSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btServerPage);
            this.Controls.Add(this.btServerSetup);
            this.Controls.Add(this.gbConfig);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbSelectServer);
            this.Controls.Add(this.cbServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "ServerSelect";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerSelect_FormClosing);
            this.Shown += new System.EventHandler(this.ServerSelect_Shown);
            this.gbConfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		public bool Reload
		{
			get{return m_Reload;}
			set{m_Reload=value;}
		}

		public ComboBox ServerSelection
		{
			get{return cbServer;}
			set{cbServer=value;}
		}

		public string Password
		{
			get{return m_Password;}
			set{m_Password = value;}
		}

		public string Username
		{
			get{return m_Username;}
			set{m_Username = value;}
		}

		public ClientConfiguration Config
		{
			get{return m_Config;}
		}

		public ServerList Servers
		{
			get{return m_Servers;}
		}

		private void RemoveServer()
		{
			// Deleting needs a selection and at least two entries, so the last remaining profile
			// cannot be deleted here; otherwise the NoServer notice is shown. The confirmation
			// question defaults to No.
			if(cbServer.SelectedIndex != -1 && cbServer.Items.Count > 1)
			{
				if(MessageBox.Show(GlobalResources.Language.GetString("DeleteServer"), GlobalResources.Language.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// The cast requires every combo item to be a Server. Removal goes by its Id,
					// and the list is saved before the combo box is refilled.
					m_Servers.Remove(((Server)cbServer.SelectedItem).Id);
					ApplicationBaseClass.SaveServerProfiles();
					m_Servers.FillComboBox(null, cbServer, new Button[] { btEdit, btDelete });
				}
			}
			else
				MessageBox.Show(GlobalResources.Language.GetString("NoServer"), GlobalResources.Language.GetString("Attention"));
		}

		private void EditServer(bool _new)
		{
			// For New, the dialog gets no server and false as its last argument; for Edit, it gets
			// the selected Server and true.
			if (m_EditWindow == null || m_EditWindow.IsDisposed)
				m_EditWindow = new ServerInformations(m_Servers, _new ? null : (Server)cbServer.SelectedItem, !_new);
			// The handler is attached only while the dialog is open and removed right after it
			// closes, so it is never attached more than once at a time.
			m_ServerResourceWatcher.OnServerResourceEdited += new EventHandler(m_ServerResourceWatcher_OnServerResourceEdited);
			if (m_EditWindow.ShowDialog() == DialogResult.OK)
			{
				ApplicationBaseClass.SaveServerProfiles();
				// Refills the list and selects the server by the name the dialog now reports.
				m_Servers.FillComboBox(m_Servers.GetServerByName(m_EditWindow.ServerName), cbServer, new Button[] { btEdit, btDelete });
			}
			m_ServerResourceWatcher.OnServerResourceEdited -= m_ServerResourceWatcher_OnServerResourceEdited;
			// a closed dialog keeps its mode and fields; the next New or Edit needs a fresh one
			m_EditWindow.Dispose();
		}

		private void AskForReload()
		{
			if(MessageBox.Show(GlobalResources.Language.GetString("LoadServer"), GlobalResources.Language.GetString("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Reload = true;
				Close();
			}
		}

		/// <summary>
		/// Reload is set before Close so that the caller finds it true once the dialog call
		/// returns.
		/// </summary>
		private void ReloadServer()
		{
			Reload = true;
			Close();
		}

		private void btNew_Click(object sender, EventArgs e)
		{
			EditServer(true);
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			EditServer(false);
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			RemoveServer();	
		}

		/// <summary>
		/// The watcher raises this while the edit dialog is open. The list is refilled from
		/// m_Servers and the form closes for a reload.
		/// </summary>
		private void m_ServerResourceWatcher_OnServerResourceEdited(object sender, EventArgs e)
		{
			m_Servers.FillComboBox(null, cbServer, new Button[] { btEdit, btDelete });
			cbServer.Refresh();
			ReloadServer();
		}

		private void ServerSelect_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Removing a handler that is not attached has no effect, so this also runs when no
			// edit dialog was opened. It keeps the watcher from holding a delegate to the closed
			// form.
			m_ServerResourceWatcher.OnServerResourceEdited -= m_ServerResourceWatcher_OnServerResourceEdited;
		}

		private void btServerSetup_Click(object sender, EventArgs e)
		{
            // Nothing happens without a selection or a setup Uri. Otherwise the Uri is handed to
            // Process.Start, which opens it with the system's default handler.
            if (cbServer.SelectedItem != null && ((Server)cbServer.SelectedItem).GetSetupUri() != null)
                System.Diagnostics.Process.Start(((Server)cbServer.SelectedItem).GetSetupUri().AbsoluteUri);
		}

		private void btServerPage_Click(object sender, EventArgs e)
		{
            if (cbServer.SelectedItem != null && ((Server)cbServer.SelectedItem).HTTPUri != null)
                System.Diagnostics.Process.Start(((Server)cbServer.SelectedItem).HTTPUri.AbsoluteUri);
		}

		private void llCreateServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		private void ServerSelect_Shown(object sender, EventArgs e)
		{
			// Centers the form on the primary screen's working area using integer division: a
			// working area 1040 high and a form 300 high give Top 370.
			Top = (Screen.PrimaryScreen.WorkingArea.Height / 2) - Height / 2;
			Left = (Screen.PrimaryScreen.WorkingArea.Width / 2) - Width / 2;
		}

		private void tiButton_Tick(object sender, EventArgs e)
		{
            // The title alternates between the full text, shown for 3000 ms, and an empty text,
            // shown for 150 ms. The designer starts the timer enabled at 150 ms, so the full title
            // first appears 150 ms after the form starts.
            if(Text != GlobalResources.Language.GetString("ServerSelectTitle") + "  " + Application.CompanyName)
			{
                tiButton.Interval = 3000;
                Text = GlobalResources.Language.GetString("ServerSelectTitle") + "  " + Application.CompanyName;
			}
			else
			{
				tiButton.Interval = 150;
				Text = "";
			}
		}
	}
}
