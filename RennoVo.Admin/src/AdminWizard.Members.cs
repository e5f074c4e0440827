using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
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
            ApplyLayoutDefaults();
            wizardNavigation = new WizardNavigation(_route);
        }

        /// <summary>
        /// The designer takes the wizard's layout (sizes, places, texts) from resources under
        /// hidden names, which the tree does not hold. The wizard is laid out here: each page
        /// fills the window above the navigation buttons, with its header (title, info, picture)
        /// at its top and its fields in rows below; a label, button or box without text shows its
        /// name in the code, and so does a navigation button whose text is set to nothing.
        /// </summary>
        private void ApplyLayoutDefaults()
        {
            foreach (FieldInfo field in typeof(AdminWizard).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                Control control = field.GetValue(this) as Control;
                if ((control is Label || control is ButtonBase || control is GroupBox) && string.IsNullOrEmpty(control.Text))
                    control.Text = field.Name;
            }
            foreach (Button button in new Button[] { actionButton, StartUploadButton, cancelButton, closeButton })
            {
                string name = button.Text;
                button.TextChanged += delegate (object sender, EventArgs e) { if (string.IsNullOrEmpty(((Button)sender).Text)) ((Button)sender).Text = name; };
            }
            accentLabel.Text = secondAccentLabel.Text = navigationGroupBox.Text = bottomGroupBox.Text = string.Empty;
            fileColumnHeader.Text = "fileColumnHeader";
            statusColumnHeader.Text = "statusColumnHeader";
            fileColumnHeader.Width = 400;
            statusColumnHeader.Width = 150;
            PasswordBox.UseSystemPasswordChar = ConfirmPasswordBox.UseSystemPasswordChar = LoginPasswordBox.UseSystemPasswordChar = FtpPasswordBox.UseSystemPasswordChar = true;
            // the test's state images (validated, not validated) in place of the resource's
            testServerButton.ImageList = stateImageList;
            testServerButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            stateImageList.Images[0] = StateImage(Color.Green);
            stateImageList.Images[1] = StateImage(Color.Red);

            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            int pageHeight = ClientSize.Height - 52;
            bottomGroupBox.SetBounds(0, pageHeight, ClientSize.Width, 4);
            secondAccentLabel.SetBounds(0, pageHeight, ClientSize.Width, 2);
            accentLabel.SetBounds(0, 0, 4, 70);
            navigationGroupBox.SetBounds(0, pageHeight + 2, ClientSize.Width, 50);
            navigationLinkLabel.SetBounds(12, 20, 160, 20);
            Button[] buttons = { actionButton, StartUploadButton, cancelButton, closeButton };
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].SetBounds(ClientSize.Width - (buttons.Length - i) * 128, 16, 122, 26);

            LayOutPage(ServerPanel, serverTitleLabel, serverInfoLabel, serverPictureBox, serverHeaderGroupBox,
                new Control[] { serverLabel, ServerComboBox }, new Control[] { addServerButton, editServerButton, removeServerButton, connectServerButton },
                new Control[] { serverHintLabel }, new Control[] { serverHelpLinkLabel });
            LayOutPage(SitePanel, siteTitleLabel, siteInfoLabel, sitePictureBox, siteHeaderGroupBox,
                new Control[] { siteAddressLabel, siteAddressBox }, new Control[] { loginNameLabel, LoginNameBox },
                new Control[] { loginPasswordLabel, LoginPasswordBox }, new Control[] { saveLogonCheckBox });
            LayOutPage(searchPanel, searchTitleLabel, searchInfoLabel, searchPictureBox, searchHeaderGroupBox, new Control[] { searchProgressBar });
            LayOutPage(UserPanel, userTitleLabel, userInfoLabel, userPictureBox, userHeaderGroupBox,
                new Control[] { userNameLabel, UserNameBox }, new Control[] { displayNameLabel, DisplayNameBox }, new Control[] { emailLabel, EmailBox },
                new Control[] { passwordLabel, PasswordBox }, new Control[] { confirmPasswordLabel, ConfirmPasswordBox });
            LayOutPage(GroupPanel, groupTitleLabel, groupInfoLabel, groupPictureBox, groupHeaderGroupBox,
                new Control[] { groupIdLabel, GroupIdBox }, new Control[] { groupNameLabel, GroupNameBox }, new Control[] { groupDescriptionLabel, GroupDescriptionBox });
            cookieGroupBox.Height = 80;
            trackingGroupBox.Height = 74;
            LayOutPage(privacyPanel, privacyTitleLabel, privacyInfoLabel, privacyPictureBox, privacyHeaderGroupBox,
                new Control[] { cookieGroupBox }, new Control[] { trackingGroupBox }, new Control[] { privacyHintLabel });
            LayOutRows(cookieGroupBox, 20, new Control[] { cookieEnabledCheckBox }, new Control[] { cookieLifetimeLabel, cookieLifetimeBox, cookieDaysLabel });
            LayOutRows(trackingGroupBox, 20, new Control[] { respectDntCheckBox }, new Control[] { maskIpCheckBox });
            LayOutPage(CookiesPanel, cookiesTitleLabel, cookiesInfoLabel, cookiesPictureBox, cookiesHeaderGroupBox,
                new Control[] { firstCookiesCheckBox }, new Control[] { secondCookiesCheckBox }, new Control[] { thirdCookiesCheckBox });
            ftpTargetGroupBox.Height = 50;
            localDirectoryGroupBox.Height = 106;
            LayOutPage(LocalDirectoryPanel, targetTitleLabel, targetInfoLabel, targetPictureBox, targetHeaderGroupBox,
                new Control[] { FtpRadio }, new Control[] { ftpTargetGroupBox }, new Control[] { LocalStorageRadio },
                new Control[] { localDirectoryGroupBox }, new Control[] { createScriptsCheckBox });
            LayOutRows(ftpTargetGroupBox, 20, new Control[] { ftpTargetLabel });
            LayOutRows(localDirectoryGroupBox, 20, new Control[] { localDirectoryLabel, LocalDirectoryBox }, new Control[] { browseFolderButton }, new Control[] { localDirectoryHintLabel });
            FtpHostBox.Width = FtpFolderBox.Width = 200;
            ftpHintGroupBox.Height = 70;
            LayOutPage(FtpPanel, ftpTitleLabel, ftpInfoLabel, ftpPictureBox, ftpHeaderGroupBox,
                new Control[] { ftpProtocolLabel, ftpProtocolComboBox, ftpSecurityLabel, FtpSecurityComboBox },
                new Control[] { ftpHostLabel, FtpHostBox, ftpPortLabel, ftpPortUpDown }, new Control[] { ftpUserLabel, FtpUserBox },
                new Control[] { ftpPasswordLabel, FtpPasswordBox }, new Control[] { ftpFolderLabel, FtpFolderBox, browseFtpButton },
                new Control[] { ftpOptionCheckBox, ftpExtraOptionCheckBox }, new Control[] { ftpHintGroupBox });
            LayOutRows(ftpHintGroupBox, 20, new Control[] { ftpFirstHintLabel }, new Control[] { ftpSecondHintLabel });
            LayOutPage(installPanel, installTitleLabel, installInfoLabel, installPictureBox, installHeaderGroupBox,
                new Control[] { installStatusLabel, InstallProgressBar }, new Control[] { progressLabel, downloadProgressBar },
                new Control[] { statusLabel, fileProgressBar }, new Control[] { installActionButton });
            serverIdGroupBox.Height = 54;
            serverAddressGroupBox.Height = 160;
            ProtocolComboBox.Width = 80;
            LayOutPage(ServerIdPanel, serverIdTitleLabel, serverIdInfoLabel, serverIdPictureBox, serverIdHeaderGroupBox,
                new Control[] { serverIdGroupBox }, new Control[] { serverAddressGroupBox });
            LayOutRows(serverIdGroupBox, 20, new Control[] { ServerIdBox });
            LayOutRows(serverAddressGroupBox, 20, new Control[] { serverProtocolLabel, ProtocolComboBox, ServerAddressBox }, new Control[] { serverAddressPreviewLabel },
                new Control[] { detectServerButton, testServerButton }, new Control[] { serverAddressHintLabel });
            databaseSetup.Height = pageHeight - 130;
            LayOutPage(DatabasePanel, databaseTitleLabel, dataProviderLabel, databasePictureBox, databaseHeaderGroupBox,
                new Control[] { dataProviderComboBox }, new Control[] { databaseSetup });
            uploadListView.Height = 220;
            LayOutPage(UploadPanel, uploadTitleLabel, uploadInfoLabel, uploadPictureBox, uploadHeaderGroupBox,
                new Control[] { SkipUploadCheckBox }, new Control[] { uploadListView }, new Control[] { uploadLinkLabel });
            finishListBox.Height = 150;
            LayOutPage(FinishPanel, finishTitleLabel, finishInfoLabel, finishPictureBox, finishHeaderGroupBox,
                new Control[] { finishListLabel }, new Control[] { finishListBox }, new Control[] { firstFinishLinkLabel },
                new Control[] { secondFinishLinkLabel }, new Control[] { thirdFinishLinkLabel });
            welcomeContentPanel.Height = pageHeight - 90;
            LayOutPage(welcomePanel, welcomeTitleLabel, welcomeInfoLabel, welcomePictureBox, welcomeHeaderGroupBox, new Control[] { welcomeContentPanel });
            LayOutRows(welcomeContentPanel, 0, new Control[] { firstStepNumberLabel, firstStepTextLabel }, new Control[] { secondStepNumberLabel, secondStepTextLabel },
                new Control[] { thirdStepNumberLabel, thirdStepTextLabel }, new Control[] { fourthStepNumberLabel }, new Control[] { helpCheckBox });
        }

        /// <summary>
        /// A page filling the window above the navigation: its header box across the top with the
        /// title, the info text and the picture on it, then the page's rows.
        /// </summary>
        private void LayOutPage(Panel _page, Label _title, Label _info, PictureBox _picture, GroupBox _header, params Control[][] _rows)
        {
            _page.SetBounds(0, 0, ClientSize.Width, ClientSize.Height - 52);
            _header.Text = string.Empty;
            _header.SetBounds(0, -8, _page.Width, 80);
            _title.Font = new Font(Font, FontStyle.Bold);
            _title.SetBounds(16, 10, _page.Width - 96, 20);
            _info.SetBounds(16, 34, _page.Width - 96, 34);
            _picture.SetBounds(_page.Width - 64, 12, 48, 48);
            LayOutRows(_page, 84, _rows);
        }

        /// <summary>
        /// Controls in rows from the top: a row's first label is as wide as the others', check
        /// boxes and radio buttons as wide as their texts, and a row's last box, label or list
        /// reaches the right edge.
        /// </summary>
        private static void LayOutRows(Control _parent, int _top, params Control[][] _rows)
        {
            foreach (Control[] row in _rows)
            {
                int x = 16, height = 0;
                for (int i = 0; i < row.Length; i++)
                {
                    Control control = row[i];
                    if (i == 0 && row.Length > 1 && control is Label)
                        control.Width = 150;
                    else if (control is CheckBox || control is RadioButton)
                        control.AutoSize = true;
                    else if (control is Button)
                        control.Width = 130;
                    else if (i == row.Length - 1 && !(control is NumericUpDown))
                        control.Width = _parent.ClientSize.Width - 16 - x;
                    control.Location = new Point(x, _top);
                    x = control.Right + 8;
                    height = Math.Max(height, control.Height);
                }
                _top += height + 6;
            }
        }

        private static Image StateImage(Color _color)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(_color);
            return image;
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
        /// Tests the address on the server id page: the server's script answers its ScriptTest. The
        /// test button's state image shows the result, the hint below it why a server did not answer.
        /// </summary>
        private void TestServer()
        {
            SelectedServer.Validated = false;
            // the hint's own text, shown again once a server answers
            if (serverAddressHintLabel.Tag == null)
                serverAddressHintLabel.Tag = serverAddressHintLabel.Text;
            string reason = (string)serverAddressHintLabel.Tag;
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
                // a server that does not answer is the test's result: the reason beside the state
                reason = ex.Message;
            }
            serverAddressHintLabel.Text = reason;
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
