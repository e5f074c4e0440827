/*
 * Holds the wizard's page logic. ShowCurrentPage reads wizardNavigation.CurrentPage and calls one
 * method per page; each sets button texts and visibility and then calls ShowOnlyPanel with that
 * page's panel. Some page methods skip their page instead: they move wizardNavigation with
 * GoPosition, GoNext or GoPrevious and call ShowCurrentPage again. The shared state is
 * SelectedServer (the chosen profile) and wizardNavigation (route, referrer page and direction),
 * plus FTPServerUpload.FTPHelper, which TestFTPConnection sets. ExtractWebApplication unpacks the
 * web application into the profile's local directory, and GetLogonResponseMessage turns server
 * logon codes into localized text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Rebex.Net;
using Native.Loader;

namespace RennoVo
{
    public partial class AdminWizard
    {
        /// <summary>
        /// Returns true only when the path Extract returns equals LocalDirectory.FullName. If
        /// Extract reports any other folder, the method returns false, even though the folder
        /// cleanup and translation writes below still run. Extract's second argument is true only
        /// on the update route.
        /// </summary>
        private bool ExtractWebApplication()
        {
            WebApplication webApplication = new WebApplication();
            // The handlers are attached before Extract runs, so any file or folder events it
            // raises during extraction reach them.
            webApplication.OnFileCreated   += new WebApplication.FileCreatedHandler(webApplication_OnFileCreated);
            webApplication.OnFolderCreated += new WebApplication.FolderCreatedHandler(webApplication_OnFolderCreated);
            string path = webApplication.Extract(
                SelectedServer.LocalDirectory, wizardNavigation.Route == WizardRoute.UpdateExistingServer);

            // keepFolder is true if either keep box is checked, or if the tested subfolder does
            // not exist. The recursive Delete below therefore runs only when both boxes are
            // unchecked and that subfolder is present.
            bool keepFolder = checkKeepFolder.Checked || checkKeepFolderUpdate.Checked || !new DirectoryInfo(Path.Combine(SelectedServer.LocalDirectory.FullName, NativeLoader.ReadEncryptedString(105636))).Exists;

            if (!keepFolder)
            {
                new DirectoryInfo(Path.Combine(SelectedServer.LocalDirectory.FullName, NativeLoader.ReadEncryptedString(105652))).Delete(true);
            }

            // Only on the update route, each language key in SelectedServer.Translations is
            // written to a file in a subfolder of the local directory. The file name is a fixed
            // prefix, the lowercased key and a fixed suffix.
            if (wizardNavigation.Route == WizardRoute.UpdateExistingServer)
            {
                foreach (string lang in SelectedServer.Translations.Keys)
                {
                    FileInfo langFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, NativeLoader.ReadEncryptedString(105668)), NativeLoader.ReadEncryptedString(105690) + lang.ToLower() + NativeLoader.ReadEncryptedString(105702)));
                    try
                    {
                        // WriteTranslation is tried first with its last argument true; only if
                        // that returns false is it tried again with false. An exception for one
                        // language is swallowed, so the other languages are still written and the
                        // return value is unaffected.
                        if (!WriteTranslation(langFile, lang, 0, true))
                            WriteTranslation(langFile, lang, 0, false);
                    }catch{}
                }
            }

            if (path == SelectedServer.LocalDirectory.FullName)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Copies the FTP page's port, host, passive, anonymous and security settings into
        /// SelectedServer before building FtpConnector from it. The trimmed user name and password
        /// are passed separately and are not stored here.
        /// </summary>
        private bool TestFTPConnection()
        {
            // The up-down control holds a decimal value, so it is converted to int for the
            // profile.
            SelectedServer.FTPPort = Convert.ToInt32(ftpPortUpDown.Value);
            SelectedServer.FTPHost = FtpHostBox.Text.Trim();
            SelectedServer.FTPPassive = ftpOptionCheckBox.Checked;
            SelectedServer.FTPAnonymous = ftpExtraOptionCheckBox.Checked;
            // The item's text is stored. ShowFtpSettingsPage later parses it back with Enum.Parse
            // on FtpSecurity, so the combo's item texts must match that enum's names.
            SelectedServer.FTPSecure = FtpSecurityComboBox.SelectedItem.ToString();

            // The protocol combo's SelectedIndex is cast straight to FileTransferType, so the
            // order of its items must match the enum's values.
            FtpConnector connector = new FtpConnector(SelectedServer, FtpUserBox.Text.Trim(), FtpPasswordBox.Text.Trim(), (FileTransferType)ftpProtocolComboBox.SelectedIndex);
            // FTPHelper is replaced only when the dialog ends with OK. On cancel, any helper from
            // an earlier test stays in place and is the one checked below.
            if (connector.ShowDialog(this) == DialogResult.OK)
                FTPServerUpload.FTPHelper = connector.FtpHelper;
            // Success depends on the connection type. A non-SFTP connection must be an
            // authenticated Rebex Ftp; an SFTP one must be a Rebex Sftp in Connected state. With
            // no helper or no connection object, the result is false.
            if (FTPServerUpload.FTPHelper != null && FTPServerUpload.FTPHelper.Type != FileTransferType.SFTP && FTPServerUpload.FTPHelper.FTPConnection != null)
                return ((Rebex.Net.Ftp)FTPServerUpload.FTPHelper.FTPConnection).State == Rebex.Net.FtpState.Authenticated;
            if (FTPServerUpload.FTPHelper != null && FTPServerUpload.FTPHelper.Type == FileTransferType.SFTP && FTPServerUpload.FTPHelper.FTPConnection != null)
                return ((Rebex.Net.Sftp)FTPServerUpload.FTPHelper.FTPConnection).State == Rebex.Net.SftpState.Connected;
            return false;
        }

        /// <summary>
        /// Compares the code s with the ServerResponseUser constants in turn. Any code that matches
        /// none of them gets the generic text in the last branch. The message argument is used only
        /// for the database code.
        /// </summary>
        private string GetLogonResponseMessage(int s, string message)
        {
            if (s == ServerResponseUser.LogonResponseAlreadyOnline)
                return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105714)) + NativeLoader.ReadEncryptedString(105740) + GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105746));
            else if (s == ServerResponseUser.LogonResponseSignOffRequest)
                return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105776));
            else if (s == ServerResponseUser.LogonResponseOnlyAdmin)
                return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105808));
            else if (s == ServerResponseUser.LogonResponseInvalidAccount)
                return GlobalResources.Language.GetString("LOGON_RESPONSE_INVALID_ACCOUNT");
            else if (s == ServerResponseUser.LogonResponseHTTPS)
                return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105842));
            else if (s == ServerResponseUser.LogonResponseDB)
            {
                // A non-empty message is appended after the three localized parts. A null or empty
                // message gives the same parts without it.
                if (!string.IsNullOrEmpty(message))
                    return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105884)) + NativeLoader.ReadEncryptedString(105910) + GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105918)) + NativeLoader.ReadEncryptedString(105948) + GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105960)) + NativeLoader.ReadEncryptedString(106000) + message;
                else
                    return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106008)) + NativeLoader.ReadEncryptedString(106034) + GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106042)) + NativeLoader.ReadEncryptedString(106072);
            }
            else
                return GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106078)) + NativeLoader.ReadEncryptedString(106104) + GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106112));
        }

        /// <summary>
        /// Returns the first visible panel in this fixed order, so the order only decides the
        /// result when more than one panel is visible. When none is visible it returns null, which
        /// callers must allow for.
        /// </summary>
        private Panel GetVisiblePanel()
        {
            if (ServerPanel.Visible)
                return ServerPanel;
            else if (SitePanel.Visible)
                return SitePanel;
            else if (searchPanel.Visible)
                return searchPanel;
            else if (UserPanel.Visible)
                return UserPanel;
            else if (privacyPanel.Visible)
                return privacyPanel;
            else if (GroupPanel.Visible)
                return GroupPanel;
            else if (FtpPanel.Visible)
                return FtpPanel;
            else if (installPanel.Visible)
                return installPanel;
            else if (ServerIdPanel.Visible)
                return ServerIdPanel;
            else if (LocalDirectoryPanel.Visible)
                return LocalDirectoryPanel;
            else if (ServerIdPanel.Visible)
                return ServerIdPanel;
            else if (DatabasePanel.Visible)
                return DatabasePanel;
            else if (CookiesPanel.Visible)
                return CookiesPanel;
            else if (UploadPanel.Visible)
                return UploadPanel;
            else if (FinishPanel.Visible)
                return FinishPanel;
            else
                return null;
        }

        /// <summary>
        /// A page with no case here changes nothing on screen. Several cases run an action rather
        /// than showing a page, such as PrepareServerAddress for SaveServerProfile and
        /// FinishAndClose for LinkGenerator.
        /// </summary>
        private void ShowCurrentPage()
        {
            switch (wizardNavigation.CurrentPage)
            {
                case WizardPage.SelectServerProfile:
                    InitSelectServerProfilePage();
                    break;
                case WizardPage.AdministratorLogin:
                    ShowAdministratorLoginPage();
                    break;
                case WizardPage.ConnectingToServer:
                    ShowConnectingToServerPage();
                    break;
                case WizardPage.CreateAdministrationAccount:
                    ShowCreateAdministrationAccountPage();
                    break;
                case WizardPage.Cookies:
                    ShowCookiesPage();
                    break;
                case WizardPage.CreateServiceGroup:
                    ShowCreateServiceGroupPage();
                    break;
                case WizardPage.SelectOutputLocation:
                    ShowSelectOutputLocationPage();
                    break;
                case WizardPage.FTPSettings:
                    ShowFtpSettingsPage();
                    break;
                case WizardPage.Transmitting:
                    ShowTransmittingPage();
                    break;
                case WizardPage.SaveServerProfile:
                    PrepareServerAddress();
                    break;
                case WizardPage.Finished:
                    ShowFinishedPage();
                    break;
                case WizardPage.Components:
                    ShowComponentsPage();
                    break;
                case WizardPage.ServerTest:
                    ShowServerTestPage();
                    break;
                case WizardPage.EditServerConfiguration:
                    ShowEditServerConfigurationPage();
                    break;
                case WizardPage.DownloadBanner:
                    HandleBackClick();
                    break;
                case WizardPage.LinkGenerator:
                    FinishAndClose();
                    break;
                case WizardPage.Repository:
                    ShowRepositoryPage();
                    break;
                case WizardPage.FilePermissions:
                    ShowFilePermissionsPage();
                    break;
                case WizardPage.WebSiteSelection:
                    LoadWebsiteList();
                    break;
            }
        }

        #region Page Loads    

        /// <summary>
        /// Created anew each time the profile page is shown outside the edit route. Its tick
        /// handler stops it once the form is hidden or the wizard leaves that page.
        /// </summary>
        Timer blinkingtimer;

        private void InitSelectServerProfilePage()
        {
            // On the edit route the cancel button gets a different text and the upload button is
            // hidden; on every other route the upload button is shown.
            if (wizardNavigation.Route == WizardRoute.EditServerProfile)
            {
                cancelButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106144));
                StartUploadButton.Visible = false;
            }
            else
                StartUploadButton.Visible = true;

            navigationLinkLabel.Visible = false;
            StartUploadButton.Enabled = cancelButton.Enabled = cancelButton.Visible = removeServerButton.Visible = true;
            cancelButton.Enabled = true;
            actionButton.Visible = false;

            StartUploadButton.Enabled = false;
            StartUploadButton.Enabled = true;
            StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106164));
            ShowOnlyPanel(ServerPanel);

            if (!(wizardNavigation.Route == WizardRoute.EditServerProfile))
            {
                // The first tick comes after 5 seconds; after that, OnBlinkTimerTick switches the
                // interval between 1000 and 1001 ms.
                blinkingtimer = new Timer();
                blinkingtimer.Interval = 5000;
                blinkingtimer.Tick += new EventHandler(OnBlinkTimerTick);
                blinkingtimer.Start();
            }
            // The pool and manual-update parts appear only on the update route. The remove, edit,
            // php.ini and connect controls appear only on the edit route.
            pPool.Visible = pManualUpdate.Visible = wizardNavigation.Route == WizardRoute.UpdateExistingServer;
            removeServerButton.Visible = editServerButton.Visible = pPhpIni.Visible = connectServerButton.Visible = wizardNavigation.Route == WizardRoute.EditServerProfile;
        }

        /// <summary>
        /// Uses the timer's Interval as the blink phase. With an interval of 1000 the button is
        /// highlighted, so this tick restores the normal colour and sets 1001. Any other value
        /// (5000 on the first tick, or 1001) sets the Info colour and 1000. The trace runs 5000 to
        /// Info/1000, then Control/1001, then Info/1000, so the colour changes about once a second.
        /// </summary>
        private void OnBlinkTimerTick(object sender, EventArgs e)
        {
            // A WinForms button drawn with FlatStyle.System ignores BackColor, so the style is set
            // to Standard first for the highlight to show. It is set back to System whenever the
            // normal colour is restored.
            StartUploadButton.FlatStyle = FlatStyle.Standard;
            // When the form is hidden or another page is current, the button gets its normal look
            // back and the timer stops, so it does not stay highlighted.
            if (!this.Visible || wizardNavigation.CurrentPage != WizardPage.SelectServerProfile)
            {
                StartUploadButton.BackColor = System.Drawing.SystemColors.Control;
                StartUploadButton.FlatStyle = FlatStyle.System;
                blinkingtimer.Stop();
            }
            else
            {
                if (blinkingtimer.Interval == 1000)
                {
                    StartUploadButton.BackColor = System.Drawing.SystemColors.Control;
                    StartUploadButton.FlatStyle = FlatStyle.System;
                    blinkingtimer.Interval = 1001;
                }
                else
                {
                    StartUploadButton.BackColor = System.Drawing.SystemColors.Info;
                    blinkingtimer.Interval = 1000;
                }
            }
        }

        /// <summary>
        /// Showing this page changes nothing, so the panel and buttons stay as they were.
        /// </summary>
        private void ShowEditServerConfigurationPage()
        {
        }

        private void ShowServerTestPage()
        {
            // The profile chosen on the first page: its address is the one tested, on the server
            // id page, whose test button shows the result.
            ServerIdBox.Text = SelectedServer.Id;
            ProtocolComboBox.SelectedIndex = SelectedServer.HTTPUri.Scheme == Uri.UriSchemeHttps ? 1 : 0;
            ServerAddressBox.Text = SelectedServer.HTTPUri.Authority + SelectedServer.HTTPUri.AbsolutePath;
            ShowOnlyPanel(ServerIdPanel);
            TestServer();
        }

        private void ShowAdministratorLoginPage()
        {
            try
            {
                // The address shown is built from the profile id, fixed text read through
                // NativeLoader and the host of the profile's HTTP address.
                siteAddressBox.Text = SelectedServer.Id + NativeLoader.ReadEncryptedString(106176) + SelectedServer.HTTPUri.Host + NativeLoader.ReadEncryptedString(106184);

                // A saved logon is filled in only when one is stored for this profile id and the
                // search panel is not currently on screen.
                if (GlobalClass.Config.ServerLogons.ContainsKey(SelectedServer.Id) && !searchPanel.Visible)
                {
                    saveLogonCheckBox.Checked = GlobalClass.Config.ServerLogons[SelectedServer.Id].SaveLogin;
                    LoginNameBox.Text = GlobalClass.Config.ServerLogons[SelectedServer.Id].Username;
                    LoginPasswordBox.Text = GlobalClass.Config.ServerLogons[SelectedServer.Id].Password;
                }

                navigationLinkLabel.Visible = StartUploadButton.Enabled = true;
                actionButton.Visible = false;
                StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106190));
                ShowOnlyPanel(SitePanel);
            }
            catch (Exception exc)
            {
                // Any exception while preparing the page goes to HandleSystemError, so it is not
                // thrown out of the navigation call.
                ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, NativeLoader.ReadEncryptedString(106202));
            }
        }

        private void ShowConnectingToServerPage()
        {
            // When coming back from the website selection page, this page is skipped and the
            // wizard returns to the profile page.
            if (wizardNavigation.ReferrerPage == WizardPage.WebSiteSelection)
            {
                wizardNavigation.GoPosition(WizardPage.SelectServerProfile);
                ShowCurrentPage();
            }
            else
            {
                // Navigation stays disabled while the request from SendServerPostRequest is under
                // way.
                navigationLinkLabel.Visible = StartUploadButton.Enabled = false;
                actionButton.Visible = false;
                StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106230));
                ShowOnlyPanel(searchPanel);
                SendServerPostRequest();
            }
        }

        /// <summary>
        /// The components page shows CookiesPanel, while the cookies page below shows privacyPanel.
        /// </summary>
        private void ShowComponentsPage()
        {
            StartUploadButton.Enabled = true;
            actionButton.Visible = navigationLinkLabel.Visible = false;
            StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106242));
            ShowOnlyPanel(CookiesPanel);
        }

        private void ShowCreateAdministrationAccountPage()
        {
            // Only in debug mode are the account fields filled with fixed values.
            if (GlobalClass.Debug)
            {
                DisplayNameBox.Text = NativeLoader.ReadEncryptedString(106254);
                EmailBox.Text = NativeLoader.ReadEncryptedString(106268);
                PasswordBox.Text = NativeLoader.ReadEncryptedString(106310);
                ConfirmPasswordBox.Text = NativeLoader.ReadEncryptedString(106326);
            }

            navigationLinkLabel.Visible = false;
            ShowOnlyPanel(UserPanel);
        }

        private void ShowCookiesPage()
        {
            navigationLinkLabel.Visible = true;
            ShowOnlyPanel(privacyPanel);
        }

        private void ShowCreateServiceGroupPage()
        {
            try
            {
                // Moving forward on the update route skips group creation and goes to the
                // components page. Coming back, or on other routes, shows the group page.
                if (wizardNavigation.ReferrerPosition == ReferrerPosition.Forward)
                {
                    if (wizardNavigation.Route == WizardRoute.UpdateExistingServer)
                    {
                        wizardNavigation.GoPosition(WizardPage.Components);
                        ShowCurrentPage();
                        return;
                    }
                }

                // The registered groups are cleared each time the page is shown, so groups entered
                // before must be entered again.
                SelectedServer.RegisteredGroups.Clear();
                navigationLinkLabel.Visible = wizardNavigation.CanGoBack;
                actionButton.Visible = false;
                // Enabled again after the connection page (the update route), which disabled it.
                StartUploadButton.Enabled = true;
                StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106342));
                ShowOnlyPanel(GroupPanel);
            }
            catch (Exception exc)
            {
                ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, NativeLoader.ReadEncryptedString(106354));
            }
        }

        private void ShowSelectOutputLocationPage()
        {
            actionButton.Visible = false;
            navigationLinkLabel.Visible = StartUploadButton.Visible = cancelButton.Visible = true;
            StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106378));
            ShowOnlyPanel(LocalDirectoryPanel);
        }

        /// <summary>
        /// Three outcomes. An update of an FTP-remote profile goes straight to transmitting with
        /// the stored settings. Local storage goes back a page. Otherwise the FTP form is shown.
        /// </summary>
        private void ShowFtpSettingsPage()
        {
            if (wizardNavigation.Route == WizardRoute.UpdateExistingServer && SelectedServer.Location == ServerLocation.FTPRemote)
            {
                wizardNavigation.GoPosition(WizardPage.Transmitting);
                ShowCurrentPage();
            }
            else if (LocalStorageRadio.Checked)
                GoToPreviousPage();
            else
            {
                if (wizardNavigation.Route == WizardRoute.UpdateExistingServer)
                {
                    FtpUserBox.Text = SelectedServer.FTPUser;
                    FtpHostBox.Text = SelectedServer.FTPHost;
                    FtpFolderBox.Text = SelectedServer.FTPFolder;
                    ftpPortUpDown.Value = SelectedServer.FTPPort;
                    ftpExtraOptionCheckBox.Checked = SelectedServer.FTPAnonymous;
                    ftpOptionCheckBox.Checked = SelectedServer.FTPPassive;
                    // The stored text is parsed as an FtpSecurity name, and its integer value is
                    // used as the combo index. A null value leaves the current selection.
                    if (SelectedServer.FTPSecure != null)
                        FtpSecurityComboBox.SelectedIndex = (int)Enum.Parse(typeof(FtpSecurity), SelectedServer.FTPSecure);
                }

                actionButton.Enabled = StartUploadButton.Enabled = true;
                // The back link, upload, action and cancel buttons show only when the wizard can
                // go back. Otherwise the close button is shown instead.
                navigationLinkLabel.Visible = StartUploadButton.Visible = actionButton.Visible = cancelButton.Visible = wizardNavigation.CanGoBack;
                closeButton.Visible = !wizardNavigation.CanGoBack;
                StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106390));
                actionButton.Text = NativeLoader.ReadEncryptedString(106416);
                ShowOnlyPanel(FtpPanel);
            }
        }

        private void ShowRepositoryPage()
        {
            // With more than one PHP configuration, a combo lists one entry per configuration. It
            // is filled only while empty, so revisiting the page keeps the earlier entries and
            // selection.
            if (SelectedServer.PHPServerConfiguration.Values.Count > 1)
            {
                comboSiteConfigurations.Visible = true;
                if (comboSiteConfigurations.Items.Count == 0)
                {
                    comboSiteConfigurations.DisplayMember = NativeLoader.ReadEncryptedString(106438);
                    foreach (PhpConfig siteConfiguration in SelectedServer.PHPServerConfiguration.Values)
                    {
                        // The root configuration is bound to the page's own databaseSetup control;
                        // each other configuration gets a new DatabaseSetup.
                        if (siteConfiguration.Root)
                            comboSiteConfigurations.Items.Add(ConfigureDatabaseSetup(databaseSetup, siteConfiguration));
                        else
                            comboSiteConfigurations.Items.Add(ConfigureDatabaseSetup(new DatabaseSetup(), siteConfiguration));
                    }
                    comboSiteConfigurations.SelectedIndex = 0;
                }
            }
            else
            {
                comboSiteConfigurations.Visible = false;
                ConfigureDatabaseSetup(databaseSetup, SelectedServer.PHPSiteConfiguration);
                // With no stored database password, the setup's buttons are set from the route:
                // the first flag is for a new server, and the second and third are for an update.
                if (string.IsNullOrEmpty(SelectedServer.PHPSiteConfiguration.DatabasePassword))
                    databaseSetup.SetButtonStatus(wizardNavigation.Route == WizardRoute.CreateNewServer, wizardNavigation.Route == WizardRoute.UpdateExistingServer, wizardNavigation.Route == WizardRoute.UpdateExistingServer);
            }

            databaseSetup.UploadUserManagement = true;
            StartUploadButton.Enabled = true;
            navigationLinkLabel.Visible = StartUploadButton.Visible = cancelButton.Visible = true;
            StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106458));
            actionButton.Visible = false;
            ShowOnlyPanel(DatabasePanel);
        }

        private void ShowTransmittingPage()
        {
            // The upload starts only when the referrer position is Backward. In any other case the
            // wizard steps back a page.
            if (wizardNavigation.ReferrerPosition == ReferrerPosition.Backward)
            {
                actionButton.Visible = actionButton.Enabled = true;
                StartUploadButton.Visible = navigationLinkLabel.Visible = cancelButton.Visible = false;
                actionButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106470));
                StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106484));
                // The progress and status controls are shown only for an FTP-remote profile.
                installInfoLabel.Visible = downloadProgressBar.Visible = statusLabel.Visible = fileProgressBar.Visible = progressLabel.Visible = (SelectedServer.Location == ServerLocation.FTPRemote);
                // The profile is marked unvalidated before a new upload starts.
                SelectedServer.Validated = false;
                ShowOnlyPanel(installPanel);
                // Refresh paints the install panel now, before StartFtpUpload is called.
                Refresh();
                StartFtpUpload();
            }
            else
            {
                wizardNavigation.GoPrevious();
                ShowCurrentPage();
            }
        }

        private void ShowFilePermissionsPage()
        {
            // With local storage there are no remote permissions to set, so the page is skipped
            // forward.
            if (LocalStorageRadio.Checked == true)
            {
                wizardNavigation.GoNext();
                ShowCurrentPage();
            }
            else if (wizardNavigation.ReferrerPosition == ReferrerPosition.Backward)
            {
                // The first row is the base folder with the execute value. Each entry in
                // FtpUploader.Folders adds a row whose path is Folder + folder, with the write
                // value. count holds the index of the last row added, so each row's Name can be
                // set. For example, Folder "/site/" and Folders {"data"} give rows "/site/" and
                // "/site/data".
                int count = 0;
                uploadListView.Items.Clear();
                uploadListView.Items.Add(new ListViewItem(new string[] { FtpUploader.Folder, FtpUploader.CHMOD_EXEC_VALUE.ToString() }));
                uploadListView.Items[count].Name = FtpUploader.Folder;

                foreach (var folder in FtpUploader.Folders)
                {
                    uploadListView.Items.Add(new ListViewItem(new string[] { FtpUploader.Folder + folder, FtpUploader.CHMOD_WRITE_VALUE.ToString() }));
                    uploadListView.Items[++count].Name = folder;
                }

                cancelButton.Visible = StartUploadButton.Visible = true;
                navigationLinkLabel.Visible = actionButton.Visible = actionButton.Enabled = false;
                StartUploadButton.Text = GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106496));
                ShowOnlyPanel(UploadPanel);
                Refresh();
            }
            else
            {
                // In any other direction the wizard steps back and shows the previous page.
                wizardNavigation.GoPrevious();
                ShowCurrentPage();
            }
        }

        #endregion
    }
}
