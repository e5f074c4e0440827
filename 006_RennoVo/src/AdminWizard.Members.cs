using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Rebex.Net;

namespace RennoVo
{
    /// <summary>
    /// The wizard's state, its start and the designer's handlers.
    /// </summary>
    public partial class AdminWizard
    {
        private Server SelectedServer;
        private WizardNavigation wizardNavigation;
        private PHPServerConfiguration currentConfigurations;
        private FTPServerUpload FtpUploader;
        private WebClient uploadClient;
        private ZALVATRA.Web.WebConnection pendingDownload;
        private Queue<FileInfo> downloadedFiles = new Queue<FileInfo>();
        private string configFilePath;
        private bool cancelRequested;
        private bool isAborted;
        private bool hasUploadErrors;

        // Shown on other versions' pages; this designer has no place for them.
        private Panel pPool = new Panel();
        private Panel pManualUpdate = new Panel();
        private Panel pPhpIni = new Panel();
        private CheckBox checkKeepFolder = new CheckBox();
        private CheckBox checkKeepFolderUpdate = new CheckBox();
        private ComboBox comboSiteConfigurations = new ComboBox();

        public AdminWizard(WizardRoute _route)
        {
            InitializeComponent();
            wizardNavigation = new WizardNavigation(_route);
        }

        /// <summary>
        /// The folder the server's configuration file is read from: the selected profile's
        /// local folder, when it has one.
        /// </summary>
        private string PhpServerPath
        {
            get { return SelectedServer != null && SelectedServer.LocalDirectory != null ? SelectedServer.LocalDirectory.FullName : string.Empty; }
        }

        private string ErrorContext
        {
            get { return "AdminWizard." + wizardNavigation.CurrentPage; }
        }

        private void OnWizardLoad(object sender, EventArgs e)
        {
            LoadServerList();
            ApplicationBaseClass.Languages = new LanguageList(GlobalResources.ISOLanguages.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true));
            FtpSecurityComboBox.Items.AddRange(Enum.GetNames(typeof(FtpSecurity)));
            FtpSecurityComboBox.SelectedIndex = ftpProtocolComboBox.SelectedIndex = ProtocolComboBox.SelectedIndex = 0;
            if (wizardNavigation.Route == WizardRoute.CreateNewServer)
            {
                SelectedServer = new Server();
                SelectedServer.PHPSiteConfiguration = SelectedServer.PHPServerConfiguration.GetSiteConfiguration();
                SelectedServer.PHPServerConfiguration.Add(PropertyCore.INTERNAL_SITE_ID, SelectedServer.PHPSiteConfiguration);
                currentConfigurations = SelectedServer.PHPServerConfiguration;
                SelectedServer.RegisteredUsers = new UserList();
                SelectedServer.RegisteredGroups = new UserGroupList();
                UserNameBox.Tag = Guid.NewGuid().ToString("N").Substring(0, 12);
                // the server the configuration file is written for
                ApplicationBaseClass.CurrentServer = SelectedServer;
            }
            ShowCurrentPage();
        }

        private void OnWizardFormClosing(object sender, FormClosingEventArgs e)
        {
            cancelRequested = true;
            if (FtpUploader != null && !FtpUploader.Aborted)
                FtpUploader.Abort();
        }

        /// <summary>
        /// Tests the address on the server id page: the server's script answers its ScriptTest.
        /// </summary>
        private void TestServer()
        {
            SelectedServer.Validated = false;
            try
            {
                Uri uri = new Uri(ProtocolComboBox.SelectedItem.ToString() + HTTPFunctions.ValidateHost(ServerAddressBox.Text.Trim(), false));
                Server test = new Server();
                test.HTTPUri = uri;
                ServerPostConnection post = new ServerPostConnection(string.Empty, string.Empty, ServerAction.ScriptTest);
                ServerResponseUser response = new ServerResponseUser(Encoding.UTF8.GetString(Protocol.CreateConnector().UploadValues(test.GetServerResponseURI(), post.GetPostValues())), null);
                response.GetResponseCode();
                SelectedServer.Validated = response.Result == ExtractionResult.Successful && response.ResponseCode == ServerResponseUser.LogonResponseSucceeded;
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleWebError(ex, ex.Message, true);
            }
            testServerButton.ImageIndex = SelectedServer.Validated ? 0 : 1;
        }

        private void ShowFinishedPage()
        {
            GlobalClass.ServerResourceWatcher.SkipEvents(1);
            ApplicationBaseClass.SaveServerProfiles();
            finishListBox.Items.Clear();
            foreach (PhpConfig site in SelectedServer.PHPServerConfiguration.Values)
                finishListBox.Items.Add(site);
            finishListBox.SelectedIndex = 0;
            cancelButton.Visible = actionButton.Visible = false;
            StartUploadButton.Enabled = StartUploadButton.Visible = true;
            ShowOnlyPanel(FinishPanel);
        }

        /// <summary>
        /// Keeps the administrator's logon for the profile when the wizard is to remember it.
        /// </summary>
        private void SaveServerLogon(string _username, string _password, string _serverId)
        {
            UpdateFTPCredentials(_username, _password, _serverId);
        }

        /// <summary>
        /// Writes a server's stored translation into the language file; true when it was written.
        /// </summary>
        private bool WriteTranslation(FileInfo _file, string _language, int _attempt, bool _utf8)
        {
            if (!SelectedServer.Translations.ContainsKey(_language))
                return false;
            File.WriteAllText(_file.FullName, SelectedServer.Translations[_language], _utf8 ? Encoding.UTF8 : Encoding.Default);
            return true;
        }

        private bool validate_ftp()
        {
            return TestFTPConnection();
        }

        private void webApplication_OnFileCreated(string _file, string _folder)
        {
            statusLabel.Text = Path.Combine(_folder, _file);
        }

        private void webApplication_OnFolderCreated(string _folder)
        {
            progressLabel.Text = _folder;
        }

        private void OnAddServerClicked(object sender, EventArgs e)
        {
            Hide();
            new AdminWizard(WizardRoute.CreateNewServer).ShowDialog(this);
            LoadServerList();
            Show();
        }

        private void OnEditServerClicked(object sender, EventArgs e)
        {
            if (ValidatePage(ServerPanel))
            {
                wizardNavigation.GoPosition(WizardPage.FTPSettings);
                ShowCurrentPage();
            }
        }

        private void OnConnectServerClicked(object sender, EventArgs e)
        {
            AdvancePage();
        }

        private void OnRemoveServerClicked(object sender, EventArgs e)
        {
            RemoveSelectedServer();
        }

        private void OnServerHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq);
        }

        private void OnUploadLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + "#manual_upload");
        }

        private void OnFirstFinishLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpPage(false);
        }

        private void OnSecondFinishLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpPage(true);
        }

        private void OnThirdFinishLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq);
        }

        private void OnFinishListSelectionChanged(object sender, EventArgs e)
        {
        }

        private void OnTestServerClicked(object sender, EventArgs e)
        {
            TestServer();
        }

        private void OnDetectServerClicked(object sender, EventArgs e)
        {
            PrepareServerAddress();
        }

        private void OnServerAddressChanged(object sender, EventArgs e)
        {
            serverAddressPreviewLabel.Text = ProtocolComboBox.SelectedItem + ServerAddressBox.Text.Trim();
            if (SelectedServer != null)
                SelectedServer.Validated = false;
        }

        private void OnSkipUploadCheckedChanged(object sender, EventArgs e)
        {
            uploadListView.Enabled = !SkipUploadCheckBox.Checked;
        }

        private void OnInstallActionClicked(object sender, EventArgs e)
        {
            AbortUpload();
        }

        private void OnFtpRadioCheckedChanged(object sender, EventArgs e)
        {
            localDirectoryGroupBox.Enabled = !FtpRadio.Checked;
        }

        private void OnLocalStorageRadioCheckedChanged(object sender, EventArgs e)
        {
            localDirectoryGroupBox.Enabled = LocalStorageRadio.Checked;
        }

        private void OnFtpProtocolChanged(object sender, EventArgs e)
        {
            ftpPortUpDown.Value = (FileTransferType)ftpProtocolComboBox.SelectedIndex == FileTransferType.SFTP ? 22 : 21;
            FtpSecurityComboBox.Enabled = (FileTransferType)ftpProtocolComboBox.SelectedIndex == FileTransferType.FTPS;
        }

        private void OnFtpFolderKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                AdvancePage();
        }

        private void OnBrowseFtpClicked(object sender, EventArgs e)
        {
            TestFTPConnection();
        }

        private void OnDatabaseSetupLoad(object sender, EventArgs e)
        {
            dataProviderComboBox.Items.Clear();
            dataProviderComboBox.Items.AddRange(Enum.GetNames(typeof(DataProviderType)));
            dataProviderComboBox.SelectedIndex = (int)databaseSetup.SelectedType;
        }

        private void OnDataProviderChanged(object sender, EventArgs e)
        {
            databaseSetup.SelectedType = (DataProviderType)dataProviderComboBox.SelectedIndex;
        }

        private void OnCookieEnabledCheckedChanged(object sender, EventArgs e)
        {
            cookieLifetimeBox.Enabled = cookieEnabledCheckBox.Checked;
            if (!cookieEnabledCheckBox.Checked)
                cookieLifetimeBox.Value = 0;
        }
    }
}
