/*
 * Edits one server entry of a shared ServerList through a form. The constructor stores the list,
 * the entry and the edit flag, then ReloadServer copies the entry into the controls. The public
 * properties read and write those controls directly, so most of the form's state lives in the
 * controls rather than in fields. On OK, btOk_Click trims the credentials, checks the name,
 * credentials and address, looks for duplicate names and addresses, and tests the connection. It
 * then adds the entry to the list or renames it there, and sets DialogResult to OK. Once
 * SetAutoLoginFocus has been called, OK takes a stricter path that saves only a reachable server,
 * and the Advanced button hands the edited entry to EditProxy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Rebex.Net;

namespace RennoVo
{
    /// <summary>
    /// Dialog for adding or editing one server entry in m_Servers. On a successful OK it mutates
    /// the shared ServerList and the selected Server in place and sets DialogResult to OK; the
    /// caller reads the outcome from that and from NewUri.
    /// </summary>
    public class ServerInformations : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Shared with the caller and keyed by server name; entries are added, removed and re-keyed
        /// in place.
        /// </summary>
        private ServerList m_Servers;
        /// <summary>
        /// Entry being edited, or null when adding. Its Id is both its name and its key in
        /// m_Servers, so changing one means changing the other.
        /// </summary>
        private Server m_SelectedServer;
        /// <summary>
        /// Address built from the scheme, host and port fields. btOk_Click and btProxy_Click
        /// overwrite it, and it is null when the host field is empty.
        /// </summary>
        private Uri m_NewUri;
        /// <summary>
        /// Chooses between re-keying m_SelectedServer and adding a new Server. The duplicate checks
        /// let the edited entry match itself only when this is true.
        /// </summary>
        private bool m_Edit;
        /// <summary>
        /// Only stored and exposed through Reload; the constructor resets it to false.
        /// </summary>
        private bool m_Reload;

        #endregion

        #region Constructors

        public ServerInformations(ServerList _servers, Server _server, bool _edit)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_Servers = _servers;
            m_SelectedServer = _server;
            m_Edit = _edit;
            m_Reload = false;
            ReloadServer();
        }

        #endregion

        #region Properties

        public Uri NewUri
        {
            set { m_NewUri = value; }
            get { return m_NewUri; }
        }

        public bool Reload
        {
            set { m_Reload = value; }
            get { return m_Reload; }
        }

        public bool Autologin
        {
            set { cbAutoLogin.Checked = value; }
            get { return cbAutoLogin.Checked; }
        }

        /// <summary>
        /// The cast truncates the control's decimal value, which the designer keeps at 1 or more,
        /// up to the control's default maximum of 100.
        /// </summary>
        public int AutologinInstanceNumber
        {
            set { nudInstance.Value = value; }
            get { return (int)nudInstance.Value; }
        }

        public string HTTPHost
        {
            set { tbServerUrl.Text = value; }
            get { return tbServerUrl.Text; }
        }
        public string HTTPProtocol
        {
            get { return cbScheme.Text + "://"; }
        }
        /// <summary>
        /// The designer limits nudPort to 1 to 65535, so this is never 0.
        /// </summary>
        public int HTTPPort
        {
            get { return (int)nudPort.Value; }
        }

        public string ServerName
        {
            set { tbServerName.Text = value; }
            get { return tbServerName.Text; }
        }

        public string HTTPUsername
        {
            set { tbHTTPUsername.Text = value; }
            get { return tbHTTPUsername.Text; }
        }
        public string HTTPPassword
        {
            set { tbHTTPPassword.Text = value; }
            get { return tbHTTPPassword.Text; }
        }

        #endregion

        /// <summary>
        /// Copies the selected entry into the controls. It is called from the constructor after
        /// InitializeComponent, which must run first so that the controls exist.
        /// </summary>
        private void ReloadServer()
        {
            // When adding, no server is given, and the fields keep their designer defaults.
            if (m_SelectedServer == null)
                return;
            // the proxy settings belong to a stored profile: its button is offered when editing one
            btAdvanced.Left = btOk.Right + 6;
            btAdvanced.Visible = true;
            tbServerName.Text = m_SelectedServer.Id;
            tbHTTPUsername.Text = m_SelectedServer.HTTPUsername;
            tbHTTPPassword.Text = m_SelectedServer.HTTPPassword;
            // An entry without an address keeps the designer defaults: an empty host, port 1 and
            // an empty scheme.
            if (m_SelectedServer.HTTPUri == null)
                return;
            tbServerUrl.Text = m_SelectedServer.HTTPUri.Host + m_SelectedServer.HTTPUri.AbsolutePath;
            nudPort.Value = m_SelectedServer.HTTPUri.Port;
            // The combo box holds only the bare scheme; HTTPProtocol appends "://" again.
            cbScheme.Text = m_SelectedServer.HTTPUri.Scheme.ToUpper();            
        }

        /// <summary>
        /// Puts the dialog into automatic-login mode. Making gbAutomaticLogon visible also sends
        /// btOk_Click down the instance-based path.
        /// </summary>
        public void SetAutoLoginFocus()
        {
            gbAutomaticLogon.Visible = true;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Text = GlobalResources.Language.GetString("Title2");
            // Checking the box, which is unchecked by default, raises cbAutoLogin_CheckedChanged,
            // and that enables nudInstance.
            AutologinInstanceNumber = 1;
            Autologin = true;
            tbHTTPPassword.Focus();
        }

        #region ButtonEvents

        /// <summary>
        /// Checks, in order, the name, its uniqueness, the credentials and then the address. Each
        /// failure shows a message and returns with the dialog still open. Only a completed save
        /// sets DialogResult to OK, which closes a form shown with ShowDialog.
        /// </summary>
        private void btOk_Click(object sender, System.EventArgs e)
        {
            // Trimmed values are written back to the text boxes, so every later read, including
            // direct reads of tbHTTPUsername.Text, sees the trimmed form.
            HTTPUsername = HTTPUsername.Trim();
            HTTPPassword = HTTPPassword.Trim();

            // The name is tested in trimmed form, but ServerName is used untrimmed as the key and
            // Id below.
            if (tbServerName.Text.Trim() == "")
            {
                MessageBox.Show(GlobalResources.Language.GetString("MessageTextEnterServername"), GlobalResources.Language.GetString("MessageHeaderErrorInvalidValue"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The list is keyed by the server name, so a name may be used by one entry only.
            if (m_Servers.ContainsKey(ServerName) && (!m_Edit || ServerName != m_SelectedServer.Id))
            {
                MessageBox.Show(GlobalResources.Language.GetString("id_in_use"), GlobalResources.Language.GetString("MessageHeaderErrorInvalidValue"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A username without a password is rejected. Two empty fields are allowed, meaning no
            // HTTP credentials.
            if (HTTPPassword == "" && HTTPUsername != "")
            {
                MessageBox.Show(GlobalResources.Language.GetString("MessageTextEnterHTTPPassword"), GlobalResources.Language.GetString("MessageHeaderErrorInvalidValue"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //build new Uri from what the fields hold now (a refusal leaves the dialog open for a correction)
            m_NewUri = HTTPProtocol != null && HTTPHost != null && HTTPHost != "" ? HTTPServerResource.BuildHttpUrl(HTTPProtocol + HTTPHost, HTTPPort) : null;

            // Prefix for the connection-failure prompt; the detail that TestConnection returns in
            // connectionError is appended after it.
            string connectionText = GlobalResources.Language.GetString("MessageTextUnableToEstablishConnection");
            string connectionError = "";

            // Two paths. The upper one runs for ordinary add and edit; the lower one runs only
            // when the automatic-login box is shown and an instance number is set. Because
            // nudInstance has a minimum of 1, the lower path is taken whenever SetAutoLoginFocus
            // has made the box visible.
            if (gbAutomaticLogon.Visible == false || AutologinInstanceNumber == 0)
            {
                if (m_NewUri == null)
                {
                    MessageBox.Show(GlobalResources.Language.GetString("MessageTextEnterAvalidAddress") + "\r\n" + GlobalResources.Language.GetString("MessageTextEnterAvalidAddressHint"),
                        GlobalResources.Language.GetString("MessageHeaderErrorInvalidValue"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The duplicate check builds the address with the backward-compatible scheme
                // rather than HTTPProtocol as typed. When editing, a match on the entry being
                // edited is allowed, so saving without changing the address does not report a
                // duplicate.
                Server existing = m_Servers.ContainsUri(HTTPServerResource.BuildHttpUrl(HTTPProtocol.ToLower() + HTTPHost, HTTPPort));
                // Equivalent to: a match exists and it is not the entry being edited.
                if ((m_Edit && existing != null && existing.Id != m_SelectedServer.Id) || (!m_Edit && existing != null))
                {
                    MessageBox.Show(GlobalResources.Language.GetString("MessageTextServerExists"),
                            GlobalResources.Language.GetString("MessageHeaderInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A false result can mean either that another entry already holds the resolved
                // address (existing is set and differs from the edited one) or that the server
                // could not be reached. Only the second case offers to keep the entry anyway.
                if (!HTTPServerResource.TestConnection(m_NewUri, HTTPUsername, HTTPPassword, out connectionError))
                {
                    if (existing != null && (!m_Edit || existing.Id != m_SelectedServer.Id))
                        MessageBox.Show(GlobalResources.Language.GetString("MessageTextServerExists2") + m_NewUri,
                            GlobalResources.Language.GetString("MessageHeaderInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        DialogResult answer;
                        // When adding, the prompt asks whether to keep the unreachable server;
                        // when editing, the overwrite question is appended to the same text.
                        if (!m_Edit)
                            answer = MessageBox.Show("\r\n" + connectionText + connectionError,
                            GlobalResources.Language.GetString("MessageHeaderError"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        else
                            answer = MessageBox.Show("\r\n" + connectionText + connectionError + GlobalResources.Language.GetString("MessageTextForceServerOverwriteQuestion"),
                            GlobalResources.Language.GetString("MessageHeaderError"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                        if (answer == DialogResult.Yes)
                        {
                            // When the user forces the save, the entry TestConnection reported is
                            // removed first, so the list never holds two entries for the same
                            // address.
                            if (existing != null)
                                m_Servers.Remove(existing.Id);

                            //server is not reachable but user wants to force it
                            if (m_Edit)
                            {
                                // A forced edit updates only the credentials; Site and ServerName
                                // stay as they were because the new address was never confirmed.
                                m_SelectedServer.HTTPUsername = HTTPUsername;
                                m_SelectedServer.HTTPPassword = HTTPPassword;
                            }
                            else
                                m_Servers.Add(ServerName, new Server() { Id = ServerName, HTTPUsername = HTTPUsername, HTTPPassword = HTTPPassword, HTTPUri = m_NewUri });

                            // Set only on Yes. On No the method returns and the dialog stays open.
                            DialogResult = DialogResult.OK;
                        }
                    }               
                    // Returns after every failed test, so the save code below runs only for a
                    // reachable server.
                    return;
                }

                // In the add branch this lookup result is replaced at once; in the edit branch it
                // is replaced by m_SelectedServer. It only seeds the variable.
                Server server = m_Servers.ContainsUri(m_NewUri);

                //save changes
                if (m_Edit)
                {
                    m_SelectedServer.HTTPUri = m_NewUri;
                    m_SelectedServer.HTTPUsername = HTTPUsername;
                    m_SelectedServer.HTTPPassword = HTTPPassword;
                    // Removes the entry under its old Id before renaming it, then stores it under
                    // the new name. Reversing these steps would leave the old key in the list. If
                    // the name is unchanged, the entry is removed and put back under the same key.
                    m_Servers.Remove(m_SelectedServer.Id);
                    m_SelectedServer.Id = ServerName;
                    m_Servers[m_SelectedServer.Id] = m_SelectedServer;
                    server = m_SelectedServer;
                }
                else
                {
                    //new
                    server = new Server() { Id = ServerName, HTTPUsername = HTTPUsername, HTTPPassword = HTTPPassword };
                    server.HTTPUri = m_NewUri;
                    m_Servers.Add(server.Id, server);
                }

                DialogResult = DialogResult.OK;
            }
            else
            {
                // A duplicate is checked only when the edited entry's address actually changes. An
                // unchanged address would otherwise match the entry itself.
                if (m_Edit && m_SelectedServer.HTTPUri != HTTPServerResource.BuildHttpUrl(cbScheme.Text.ToLower() + "://" + HTTPHost, (int)nudPort.Value))
                {
                    Server existing = m_Servers.ContainsUri(HTTPServerResource.BuildHttpUrl(cbScheme.Text.ToLower() + "://" + HTTPHost, (int)nudPort.Value));
                    if (existing != null)
                    {
                        MessageBox.Show(GlobalResources.Language.GetString("MessageTextServerExists"), GlobalResources.Language.GetString("MessageHeaderInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                m_NewUri = HTTPServerResource.BuildHttpUrl(cbScheme.Text.ToLower() + "://" + HTTPHost, (int)nudPort.Value);
                Server server = m_Servers.ContainsUri(m_NewUri);
                string errorMessage;
                // For a new entry, any match blocks the save; for an edit, only a match on a
                // different entry does.
                if (server != null && (!m_Edit || (m_Edit && server.Id != m_SelectedServer.Id)))
                {
                    MessageBox.Show(GlobalResources.Language.GetString("MessageTextServerExists"),
                            GlobalResources.Language.GetString("MessageHeaderInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Only a reachable server counts as success here; every other outcome aborts with
                // the connection error, and nothing is saved.
                if (!HTTPServerResource.TestConnection(m_NewUri, tbHTTPUsername.Text, tbHTTPPassword.Text, out errorMessage))
                {
                    MessageBox.Show(GlobalResources.Language.GetString("MessageTextUnableToEstablishConnection") + "\r\n" + errorMessage,
                            GlobalResources.Language.GetString("MessageHeaderError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // In edit mode a found server is always the edited one, since a different match
                // returned earlier. It is taken out of the list, but m_SelectedServer is then
                // updated and is not added back here.
                if (m_Edit && server != null)
                    m_Servers.Remove(server.Id);

                //new server, save changes
                if (!m_Edit)
                {
                    // Unlike the upper path, which passes default(Guid), a new id is generated
                    // here, and the untrimmed text box values are used. The trimmed values were
                    // already written back to the boxes at the start of btOk_Click, so the two are
                    // the same.
                    server = new Server() { Id = ServerName, HTTPUsername = tbHTTPUsername.Text, HTTPPassword = tbHTTPPassword.Text };
                    server.HTTPUri = m_NewUri;
                    m_Servers.Add(server.Id, server);
                }
                else
                {
                    m_SelectedServer.HTTPUri = m_NewUri;
                    m_SelectedServer.HTTPUsername = tbHTTPUsername.Text;
                    m_SelectedServer.HTTPPassword = tbHTTPPassword.Text;
                    // Same re-keying order as the upper path: remove under the old Id, rename,
                    // then store under the new name.
                    m_Servers.Remove(m_SelectedServer.Id);
                    m_SelectedServer.Id = ServerName;
                    m_Servers[m_SelectedServer.Id] = m_SelectedServer;
                    server = m_SelectedServer;
                }                

                DialogResult = DialogResult.OK;
            }
        }


        /// <summary>
        /// Handles both btAdvanced and the hidden pbPort picture box. It opens EditProxy only when
        /// the fields form an address with a host, the user confirms the prompt, and an entry is
        /// being edited.
        /// </summary>
        private void btProxy_Click(object sender, System.EventArgs e)
        {
            // The address is rebuilt and stored in m_NewUri even if the user then cancels; OK
            // builds it again from the fields.
            m_NewUri = HTTPServerResource.BuildHttpUrl(cbScheme.Text.ToLower() + "://" + HTTPHost, (int)nudPort.Value);
            if (m_NewUri == null || m_NewUri.Host == "" ||
                MessageBox.Show(GlobalResources.Language.GetString("MessageTextOpenProxyServer") + "\r\n\r\n" +
                GlobalResources.Language.GetString("MessageTextOpenProxyServerEnd"),
                GlobalResources.Language.GetString("MessageHeader3"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                return;
            // When adding there is no entry to hold proxy settings, so confirming the prompt does
            // nothing further.
            if (m_SelectedServer == null)
                return;
            // EditProxy writes the settings into the profile on its OK; they are saved with it.
            using (EditProxy proxy = new EditProxy(true, m_SelectedServer, EditProxyType.HTTPProxy))
                proxy.ShowDialog(this);
        }
        #endregion

        private void cbAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // The instance number can be edited only while automatic login is checked.
            nudInstance.Enabled = cbAutoLogin.Checked;
        }

        /// <summary>
        /// Opens the address formed by appending the MidLinkHelp text to the product home page,
        /// using the system's default handler.
        /// </summary>
        private void llInstanceNumberHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(GlobalResources.Product.GetString("ProductHomePage") + GlobalResources.Language.GetString("MidLinkHelp"));
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Panel pContent;
        private System.Windows.Forms.GroupBox gbServer;
        private System.Windows.Forms.Label lbHTTPPassword;
        private System.Windows.Forms.TextBox tbServerUrl;
        private System.Windows.Forms.Label lbServerUrl;
        private System.Windows.Forms.TextBox tbServerName;
        private System.Windows.Forms.ComboBox cbScheme;
        private System.Windows.Forms.Button btAdvanced;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Holds the designer components that Dispose releases; it stays null unless the designer
        /// adds one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer limits are 1 to 65535 with a start value of 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.PictureBox pbPort;
        private System.Windows.Forms.GroupBox gbAutomaticLogon;
        private System.Windows.Forms.Label lbServerName;
        private System.Windows.Forms.TextBox tbHTTPPassword;
        private System.Windows.Forms.Label lbHTTPUsername;
        private System.Windows.Forms.TextBox tbHTTPUsername;
        /// <summary>
        /// Designer minimum and start value are 1, with the control's default maximum of 100, so
        /// the instance-number check against 0 in btOk_Click never passes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudInstance;
        private System.Windows.Forms.Label lbInstance;
        private System.Windows.Forms.CheckBox cbAutoLogin;
        private System.Windows.Forms.LinkLabel llInstanceNumberHelp;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container first, then the base form, which disposes the child
            // controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btOk = new System.Windows.Forms.Button();
            this.pContent = new System.Windows.Forms.Panel();
            this.pbPort = new System.Windows.Forms.PictureBox();
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.tbHTTPUsername = new System.Windows.Forms.TextBox();
            this.tbHTTPPassword = new System.Windows.Forms.TextBox();
            this.tbServerUrl = new System.Windows.Forms.TextBox();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.cbScheme = new System.Windows.Forms.ComboBox();
            this.lbServerName = new System.Windows.Forms.Label();
            this.lbHTTPUsername = new System.Windows.Forms.Label();
            this.lbHTTPPassword = new System.Windows.Forms.Label();
            this.lbServerUrl = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btAdvanced = new System.Windows.Forms.Button();
            this.gbAutomaticLogon = new System.Windows.Forms.GroupBox();
            this.nudInstance = new System.Windows.Forms.NumericUpDown();
            this.lbInstance = new System.Windows.Forms.Label();
            this.cbAutoLogin = new System.Windows.Forms.CheckBox();
            this.llInstanceNumberHelp = new System.Windows.Forms.LinkLabel();
            this.pContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPort)).BeginInit();
            this.gbServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.gbAutomaticLogon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInstance)).BeginInit();
            this.SuspendLayout();
            // 
            // btOk
            // 
            this.btOk.BackColor = System.Drawing.SystemColors.Control;
            this.btOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOk.Location = new System.Drawing.Point(162, 291);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(96, 30);
            this.btOk.TabIndex = 11;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // pContent
            // 
            this.pContent.BackColor = System.Drawing.Color.DimGray;
            this.pContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pContent.Controls.Add(this.pbPort);
            this.pContent.Controls.Add(this.gbServer);
            this.pContent.Controls.Add(this.btCancel);
            this.pContent.Controls.Add(this.btAdvanced);
            this.pContent.Controls.Add(this.gbAutomaticLogon);
            this.pContent.Controls.Add(this.btOk);
            this.pContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pContent.Location = new System.Drawing.Point(0, 0);
            this.pContent.Name = "pContent";
            this.pContent.Size = new System.Drawing.Size(423, 394);
            this.pContent.TabIndex = 0;
            // 
            // pbPort
            // 
            this.pbPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPort.Image = RennoVo.Properties.Resources.IconErrorShield;
            this.pbPort.Location = new System.Drawing.Point(252, 291);
            this.pbPort.Name = "pbPort";
            this.pbPort.Size = new System.Drawing.Size(96, 30);
            this.pbPort.TabIndex = 14;
            this.pbPort.TabStop = false;
            this.pbPort.Visible = false;
            this.pbPort.Click += new System.EventHandler(this.btProxy_Click);
            // 
            // gbServer
            // 
            this.gbServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbServer.Controls.Add(this.nudPort);
            this.gbServer.Controls.Add(this.tbHTTPUsername);
            this.gbServer.Controls.Add(this.tbHTTPPassword);
            this.gbServer.Controls.Add(this.tbServerUrl);
            this.gbServer.Controls.Add(this.tbServerName);
            this.gbServer.Controls.Add(this.cbScheme);
            this.gbServer.Controls.Add(this.lbServerName);
            this.gbServer.Controls.Add(this.lbHTTPUsername);
            this.gbServer.Controls.Add(this.lbHTTPPassword);
            this.gbServer.Controls.Add(this.lbServerUrl);
            this.gbServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbServer.Location = new System.Drawing.Point(23, 33);
            this.gbServer.Name = "gbServer";
            this.gbServer.Size = new System.Drawing.Size(371, 126);
            this.gbServer.TabIndex = 0;
            this.gbServer.TabStop = false;
            this.gbServer.Text = "Server";
            // 
            // nudPort
            // 
            this.nudPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudPort.Location = new System.Drawing.Point(307, 52);
            this.nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(53, 20);
            this.nudPort.TabIndex = 4;
            this.nudPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tbHTTPUsername
            // 
            this.tbHTTPUsername.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbHTTPUsername.Location = new System.Drawing.Point(164, 72);
            this.tbHTTPUsername.MaxLength = 255;
            this.tbHTTPUsername.Name = "tbHTTPUsername";
            this.tbHTTPUsername.Size = new System.Drawing.Size(196, 20);
            this.tbHTTPUsername.TabIndex = 5;
            // 
            // tbHTTPPassword
            // 
            this.tbHTTPPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbHTTPPassword.Location = new System.Drawing.Point(164, 92);
            this.tbHTTPPassword.MaxLength = 255;
            this.tbHTTPPassword.Name = "tbHTTPPassword";
            this.tbHTTPPassword.PasswordChar = '*';
            this.tbHTTPPassword.Size = new System.Drawing.Size(196, 20);
            this.tbHTTPPassword.TabIndex = 6;
            // 
            // tbServerUrl
            // 
            this.tbServerUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbServerUrl.Location = new System.Drawing.Point(164, 52);
            this.tbServerUrl.MaxLength = 255;
            this.tbServerUrl.Name = "tbServerUrl";
            this.tbServerUrl.Size = new System.Drawing.Size(145, 20);
            this.tbServerUrl.TabIndex = 3;
            // 
            // tbServerName
            // 
            this.tbServerName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbServerName.Location = new System.Drawing.Point(164, 32);
            this.tbServerName.MaxLength = 255;
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(196, 20);
            this.tbServerName.TabIndex = 2;
            // 
            // cbScheme
            // 
            this.cbScheme.BackColor = System.Drawing.SystemColors.Window;
            this.cbScheme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbScheme.Items.AddRange(new object[] {
            "HTTP",
            "HTTPS"});
            this.cbScheme.Location = new System.Drawing.Point(13, 51);
            this.cbScheme.Name = "cbScheme";
            this.cbScheme.Size = new System.Drawing.Size(129, 21);
            this.cbScheme.TabIndex = 0;
            // 
            // lbServerName
            // 
            this.lbServerName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbServerName.Location = new System.Drawing.Point(162, 33);
            this.lbServerName.Name = "lbServerName";
            this.lbServerName.Size = new System.Drawing.Size(183, 15);
            this.lbServerName.TabIndex = 8;
            this.lbServerName.Text = "RennoVo Server name";
            this.lbServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbHTTPUsername
            // 
            this.lbHTTPUsername.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbHTTPUsername.Location = new System.Drawing.Point(162, 73);
            this.lbHTTPUsername.Name = "lbHTTPUsername";
            this.lbHTTPUsername.Size = new System.Drawing.Size(196, 15);
            this.lbHTTPUsername.TabIndex = 8;
            this.lbHTTPUsername.Text = "RennoVo Server http username (required)";
            this.lbHTTPUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbHTTPPassword
            // 
            this.lbHTTPPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbHTTPPassword.Location = new System.Drawing.Point(162, 93);
            this.lbHTTPPassword.Name = "lbHTTPPassword";
            this.lbHTTPPassword.Size = new System.Drawing.Size(196, 15);
            this.lbHTTPPassword.TabIndex = 9;
            this.lbHTTPPassword.Text = "RennoVo Server http password (required)";
            this.lbHTTPPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbServerUrl
            // 
            this.lbServerUrl.Location = new System.Drawing.Point(12, 33);
            this.lbServerUrl.Name = "lbServerUrl";
            this.lbServerUrl.Size = new System.Drawing.Size(142, 15);
            this.lbServerUrl.TabIndex = 1;
            this.lbServerUrl.Text = "RennoVo Server URL";
            this.lbServerUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Location = new System.Drawing.Point(70, 291);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(86, 30);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "Cancel";
            // 
            // btAdvanced
            // 
            this.btAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.btAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAdvanced.Location = new System.Drawing.Point(254, 291);
            this.btAdvanced.Name = "btAdvanced";
            this.btAdvanced.Size = new System.Drawing.Size(95, 30);
            this.btAdvanced.TabIndex = 13;
            this.btAdvanced.Text = "Advanced >>";
            this.btAdvanced.Visible = false;
            this.btAdvanced.Click += new System.EventHandler(this.btProxy_Click);
            // 
            // gbAutomaticLogon
            // 
            this.gbAutomaticLogon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbAutomaticLogon.Controls.Add(this.nudInstance);
            this.gbAutomaticLogon.Controls.Add(this.lbInstance);
            this.gbAutomaticLogon.Controls.Add(this.cbAutoLogin);
            this.gbAutomaticLogon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbAutomaticLogon.Location = new System.Drawing.Point(23, 165);
            this.gbAutomaticLogon.Name = "gbAutomaticLogon";
            this.gbAutomaticLogon.Size = new System.Drawing.Size(371, 88);
            this.gbAutomaticLogon.TabIndex = 10;
            this.gbAutomaticLogon.TabStop = false;
            this.gbAutomaticLogon.Text = "Automatic Login";
            this.gbAutomaticLogon.Visible = false;
            // 
            // nudInstance
            // 
            this.nudInstance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nudInstance.Location = new System.Drawing.Point(164, 50);
            this.nudInstance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInstance.Name = "nudInstance";
            this.nudInstance.Size = new System.Drawing.Size(38, 20);
            this.nudInstance.TabIndex = 8;
            this.nudInstance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbInstance
            // 
            this.lbInstance.AutoSize = true;
            this.lbInstance.Location = new System.Drawing.Point(13, 50);
            this.lbInstance.Name = "lbInstance";
            this.lbInstance.Size = new System.Drawing.Size(92, 13);
            this.lbInstance.TabIndex = 7;
            this.lbInstance.Text = "Server instance:";
            // 
            // cbAutoLogin
            // 
            this.cbAutoLogin.AutoSize = true;
            this.cbAutoLogin.Location = new System.Drawing.Point(13, 30);
            this.cbAutoLogin.Name = "cbAutoLogin";
            this.cbAutoLogin.Size = new System.Drawing.Size(236, 17);
            this.cbAutoLogin.TabIndex = 6;
            this.cbAutoLogin.Text = "Perform HTTP login automatically on startup";
            this.cbAutoLogin.UseVisualStyleBackColor = true;
            this.cbAutoLogin.CheckedChanged += new System.EventHandler(this.cbAutoLogin_CheckedChanged);
            // 
            // llInstanceNumberHelp
            // 
            this.llInstanceNumberHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.llInstanceNumberHelp.BackColor = System.Drawing.Color.Transparent;
            this.llInstanceNumberHelp.DisabledLinkColor = System.Drawing.Color.SlateGray;
            this.llInstanceNumberHelp.LinkColor = System.Drawing.Color.LightGray;
            this.llInstanceNumberHelp.Location = new System.Drawing.Point(170, 374);
            this.llInstanceNumberHelp.Name = "llInstanceNumberHelp";
            this.llInstanceNumberHelp.Size = new System.Drawing.Size(85, 13);
            this.llInstanceNumberHelp.TabIndex = 14;
            this.llInstanceNumberHelp.TabStop = true;
            this.llInstanceNumberHelp.Text = "What is this?";
            this.llInstanceNumberHelp.VisitedLinkColor = System.Drawing.Color.LightGray;
            this.llInstanceNumberHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llInstanceNumberHelp_LinkClicked);
            // 
            // ServerInformations
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(423, 394);
            this.ControlBox = false;
            this.Controls.Add(this.pContent);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::RennoVo.Properties.Resources.IconRennoVo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerInformations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RennoVo Server";
            this.pContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPort)).EndInit();
            this.gbServer.ResumeLayout(false);
            this.gbServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.gbAutomaticLogon.ResumeLayout(false);
            this.gbAutomaticLogon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInstance)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
