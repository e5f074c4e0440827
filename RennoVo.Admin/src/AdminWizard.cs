/*
 * Checks each page of a multi-page setup wizard before it lets the user move on, and writes what
 * was entered into the selected server object as it goes. ValidatePage is called with the panel
 * being left. It returns true to let navigation continue and false to stay. In some branches it
 * moves to another page itself through wizardNavigation.GoPosition and ShowCurrentPage, then
 * returns false so the caller does not move again. The pages build on one shared SelectedServer:
 * the server page picks it, the user and group pages give it its accounts, and the FTP and
 * server-id pages set its addresses and register it in ApplicationBaseClass.Servers. The database
 * page then copies its settings and sends the configuration through Protocol.SetServerConfig.
 * ValidateServerAddress serves the server-id page, and RunInstallStep extracts the web
 * application, saves and fills the progress bar.
 */
namespace RennoVo
{
    using Native.Loader;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Windows.Forms;

    public partial class AdminWizard : BaseForm
    {
        /// <summary>
        /// Each block tests Sender against one panel, and Sender can equal at most one of them, so
        /// only one block runs per call. A panel with no block falls through to return true. Any
        /// exception, including a null reference from an unselected combo box, is reported through
        /// ErrorHandles and gives false, so the user stays on the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidatePage(Panel Sender)
        {
            try
            {
                if (Sender == this.ServerPanel)
                {
                    // The server page needs a selected entry. An empty list or no selection shows
                    // a message and keeps the page.
                    if ((this.ServerComboBox.Items.Count == 0) || (this.ServerComboBox.SelectedItem == null))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"choose_language"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    ApplicationBaseClass.Servers.SetSelected((Server) this.ServerComboBox.SelectedItem);
                    this.SelectedServer = ApplicationBaseClass.Servers[this.ServerComboBox.SelectedItem.ToString()];
                    // The server configuration is rebuilt from PhpServerPath every time this page
                    // is left, replacing any earlier one. The site configuration is only filled in
                    // when it is still null.
                    this.SelectedServer.PHPServerConfiguration = new PHPServerConfiguration(this.PhpServerPath);
                    // a profile read from the profiles file holds no site configuration
                    this.SelectedServer.PHPSiteConfiguration = this.SelectedServer.PHPSiteConfiguration ?? this.SelectedServer.PHPServerConfiguration.GetSiteConfiguration();
                }
                if (Sender == this.SitePanel)
                {
                    // The login boxes can already hold values when this runs, because leaving the
                    // user page copies the new user id and password into them.
                    if ((this.LoginNameBox.Text.Trim().Length == 0) || (this.LoginPasswordBox.Text.Trim().Length == 0))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"lease_set_up_an_administrator_account_that_is_allowed_to_install_changes_for_the_administration_panel."), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                if (Sender == this.CookiesPanel)
                {
                    // The cookies page never advances by the normal route: it jumps to the Cookies
                    // position itself and redisplays it. Returning false stops the caller from
                    // taking a second step.
                    this.wizardNavigation.GoPosition(WizardPage.Cookies);
                    this.ShowCurrentPage();
                    return false;
                }
                if (Sender == this.UserPanel)
                {
                    // The user page checks in this order and stops at the first failure: user id
                    // not blank, display name not blank, user id pattern, password length,
                    // confirmation, email, and then password strength.
                    if ((this.UserNameBox.Text.Trim().Length == 0) || string.IsNullOrEmpty(this.UserNameBox.Text.Trim()))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"user_id_field_may_not_be_left_blank"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if ((this.DisplayNameBox.Text.Trim().Length == 0) || string.IsNullOrEmpty(this.DisplayNameBox.Text.Trim()))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"display_name_field_may_not_be_left_blank"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // The pattern ignores case and allows whitespace around a single run of
                    // letters A to Z, digits, underscore and hyphen. " admin_1 " passes, while "ad
                    // min" fails because the inner space is not part of the run.
                    if (string.IsNullOrEmpty(this.UserNameBox.Text) || !StringFunctions.RegexValidate(@"^(?xi)\s*([A-Z0-9_-]+)\s*$", this.UserNameBox.Text))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"invalid_user"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Length is counted after trimming, so "  abc12 " has five characters and is
                    // rejected, while "abc123" passes.
                    if (this.PasswordBox.Text.Trim().Length < 6)
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"password_length") + " (6+)", GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (this.PasswordBox.Text.Trim() != this.ConfirmPasswordBox.Text.Trim())
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"passwords_config_not_match") + " ", GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.EmailBox.Text.Trim()))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"administration_wizard_please_enter_a_company_name"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // A low strength score is only a warning. It shows a Yes/No prompt, and only
                    // Yes lets the page advance.
                    if (StringFunctions.CheckStrength(this.PasswordBox.Text.Trim()) < 4)
                    {
                        DialogResult result = MessageBox.Show(GlobalResources.Language.GetString(@"password_not_secure"), GlobalResources.Language.GetString(@"security_tip_title"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (result != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                    // The new administrator's trimmed id and password become the login credentials
                    // that the site page checks and the database page sends to SetServerConfig.
                    this.LoginNameBox.Text = this.UserNameBox.Text.Trim();
                    this.LoginPasswordBox.Text = this.PasswordBox.Text.Trim();
                }
                if (Sender == this.GroupPanel)
                {
                    // The group id must be non-empty and match the pattern, and then must not
                    // equal any of the three virtual group ids. That comparison uses the trimmed
                    // id, lowercased with the invariant culture.
                    if (string.IsNullOrEmpty(this.GroupIdBox.Text.Trim()) || !StringFunctions.RegexValidate(NativeLoader.ReadEncryptedString(104878), this.GroupIdBox.Text.Trim()))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(104914)), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(104944)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (this.GroupIdBox.Text.Trim().ToLowerInvariant().Equals(UserGroup.VirtualGroupIdExtern) || this.GroupIdBox.Text.Trim().ToLowerInvariant().Equals(UserGroup.VirtualGroupIdIntern) || this.GroupIdBox.Text.Trim().ToLowerInvariant().Equals(UserGroup.VirtualGroupIdOthers))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(104962)), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105004)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (string.IsNullOrEmpty(this.GroupDescriptionBox.Text.Trim()))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105022)), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105060)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Accounts are written only once the group page passes. Both collections are
                    // cleared first, so passing this page again replaces the server's accounts
                    // rather than adding to them, leaving one user and one group. The user is
                    // keyed by UserNameBox.Tag, not by the typed user id.
                    this.SelectedServer.RegisteredUsers.Clear();
                    // The stored password is MD5Encode of the trimmed password. The same value is
                    // set as InstallerPassword a few lines below.
                    this.SelectedServer.RegisteredUsers.Add(this.UserNameBox.Tag.ToString(), new User(this.UserNameBox.Tag.ToString(), this.UserNameBox.Text.Trim(), this.DisplayNameBox.Text.Trim(), null, MD5Functions.MD5Encode(this.PasswordBox.Text.Trim()), UserLevel.Administrator) { Fullname = this.DisplayNameBox.Text.Trim() });
                    this.SelectedServer.RegisteredUsers[this.UserNameBox.Tag.ToString()].Email = this.EmailBox.Text.Trim();
                    // The installer recorded in the site configuration is the same Tag value that
                    // keys the user.
                    this.SelectedServer.PHPSiteConfiguration.Installer = this.UserNameBox.Tag.ToString();
                    this.SelectedServer.RegisteredGroups.Clear();
                    this.SelectedServer.RegisteredGroups.Add(this.GroupIdBox.Text.Trim(), new UserGroup(UserGroupType.Group, this.GroupIdBox.Text.Trim(), this.GroupNameBox.Text.Trim(), new Timestamp(), this.GroupDescriptionBox.Text.Trim(), true, true, true, ApplicationBaseClass.Languages));
                    // The user's group list is replaced with a new list holding only the new
                    // group's Id.
                    this.SelectedServer.RegisteredUsers[this.UserNameBox.Tag.ToString()].Groups = new List<string>();
                    this.SelectedServer.RegisteredUsers[this.UserNameBox.Tag.ToString()].Groups.Add(this.SelectedServer.RegisteredGroups[this.GroupIdBox.Text.Trim()].Id);
                    this.SelectedServer.PHPSiteConfiguration.InstallerPassword = MD5Functions.MD5Encode(this.PasswordBox.Text.Trim());
                    // Two default predefined messages are attached to the new group, each keyed by
                    // a language and built from a language taken out of
                    // ApplicationBaseClass.Languages.
                    this.SelectedServer.RegisteredGroups[this.GroupIdBox.Text.Trim()].PredefinedMessages.Add(ApplicationBaseClass.Languages[NativeLoader.ReadEncryptedString(105078)], new PredefinedMessage(ApplicationBaseClass.Languages[NativeLoader.ReadEncryptedString(105086)], ApplicationBaseClass.Languages, PredefinedMessageType.Default));
                    this.SelectedServer.RegisteredGroups[this.GroupIdBox.Text.Trim()].PredefinedMessages.Add(ApplicationBaseClass.Languages[NativeLoader.ReadEncryptedString(105094)], new PredefinedMessage(ApplicationBaseClass.Languages[NativeLoader.ReadEncryptedString(105102)], ApplicationBaseClass.Languages, PredefinedMessageType.Default));
                }
                // The FTP page requires a host and limits the folder to 200 characters after
                // trimming. Only then are the host, folder, user and security mode copied onto the
                // server.
                if (Sender == this.FtpPanel)
                {
                    if (this.FtpHostBox.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105110)) + NativeLoader.ReadEncryptedString(105142), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105148)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (this.FtpFolderBox.Text.Trim().Length > 200)
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105166)) + NativeLoader.ReadEncryptedString(105190), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105196)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    this.SelectedServer.FTPHost = this.FtpHostBox.Text.Trim();
                    this.SelectedServer.FTPFolder = this.FtpFolderBox.Text.Trim();
                    this.SelectedServer.FTPUser = this.FtpUserBox.Text.Trim();
                    this.SelectedServer.FTPSecure = this.FtpSecurityComboBox.SelectedItem.ToString();
                    try
                    {
                        // On the new-server route, a provisional HTTP address is built from the
                        // FTP host with port 80 and the folder as its path. An invalid host is
                        // swallowed here and HTTPUri is left as it was. The server-id page sets
                        // HTTPUri again in ValidateServerAddress.
                        if (this.wizardNavigation.Route == WizardRoute.CreateNewServer)
                        {
                            this.SelectedServer.HTTPUri = new UriBuilder(Uri.UriSchemeHttp, this.FtpHostBox.Text.Trim(), 80, this.FtpFolderBox.Text.Trim()).Uri;
                        }
                    }
                    catch
                    {
                    }
                    // A user-chosen directory is used only when local storage is selected and a
                    // path was typed. Otherwise a working folder is made under the system temp
                    // path, named with the first six characters of a newly formatted GUID so that
                    // it differs between runs, and passed to MarkTempFile.
                    if ((this.LocalDirectoryBox.Text.Trim().Length > 0) && this.LocalStorageRadio.Checked)
                    {
                        this.SelectedServer.LocalDirectory = new DirectoryInfo(this.LocalDirectoryBox.Text.Trim());
                    }
                    else
                    {
                        this.SelectedServer.LocalDirectory = new DirectoryInfo(Path.Combine(Path.GetTempPath(), @"RennoVo Master (" + Guid.NewGuid().ToString(NativeLoader.ReadEncryptedString(105224)).Substring(0, 6)));
                        GlobalResources.MarkTempFile(this.SelectedServer.LocalDirectory.FullName);
                    }
                    // The directory is created when missing, so the FTP check below always has a
                    // folder to work with.
                    if (!this.SelectedServer.LocalDirectory.Exists)
                    {
                        this.SelectedServer.LocalDirectory.Create();
                    }
                    // The page advances only if validate_ftp returns true.
                    if (!this.validate_ftp())
                    {
                        return false;
                    }
                }
                if (Sender == this.ServerIdPanel)
                {
                    // An id that is already registered is rejected unless it is this server's own
                    // current id, so keeping the same id on an existing server is allowed.
                    if (ApplicationBaseClass.Servers.ContainsKey(this.ServerIdBox.Text.Trim()))
                    {
                        if (this.ServerIdBox.Text.Trim() != this.SelectedServer.Id)
                        {
                            MessageBox.Show(GlobalResources.Language.GetString(@"id_in_use"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    // When the id is being changed, the old key is removed before the address
                    // checks. If a later check returns false, the server stays out of the list
                    // until this page passes.
                    if (!string.IsNullOrEmpty(this.SelectedServer.Id) && (this.ServerIdBox.Text.Trim() != this.SelectedServer.Id))
                    {
                        ApplicationBaseClass.Servers.Remove(this.SelectedServer.Id);
                    }
                    // ValidateServerAddress also assigns the new Id and HTTPUri, so the
                    // add-or-replace below uses the new key.
                    if (!this.ValidateServerAddress())
                    {
                        return false;
                    }
                    // A server that has not been confirmed as validated needs the user's consent;
                    // answering No keeps the page.
                    if (!this.SelectedServer.Validated && (MessageBox.Show(GlobalResources.Language.GetString(@"no_rennovo_server_detected_continue_anyway"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No))
                    {
                        return false;
                    }
                    if (!ApplicationBaseClass.Servers.ContainsKey(this.SelectedServer.Id))
                    {
                        ApplicationBaseClass.Servers.Add(this.SelectedServer.Id, this.SelectedServer);
                    }
                    else
                    {
                        ApplicationBaseClass.Servers[this.SelectedServer.Id] = this.SelectedServer;
                    }
                    // The database setup control gets the same server object, so its validated
                    // properties relate to this server.
                    this.databaseSetup.Server = this.SelectedServer;
                    // On the new-server route the server configuration is cut down to a single
                    // site. The site configuration is taken out, every entry is cleared, and the
                    // site is added back keyed by the HTTP host, with SiteName set to that host.
                    if (this.wizardNavigation.Route == WizardRoute.CreateNewServer)
                    {
                        PhpConfig siteConfiguration = this.SelectedServer.PHPServerConfiguration.GetSiteConfiguration();
                        this.SelectedServer.PHPServerConfiguration.Clear();
                        siteConfiguration.SiteName = this.SelectedServer.HTTPUri.Host;
                        this.SelectedServer.PHPServerConfiguration.Add(this.SelectedServer.HTTPUri.Host, siteConfiguration);
                    }
                }
                if (Sender == this.LocalDirectoryPanel)
                {
                    // A local storage choice needs an existing directory. It then sets the
                    // location to Local, jumps straight to the Transmitting page and returns
                    // false, so the caller does not step forward as well. Any other choice marks
                    // the server FTPRemote and continues.
                    if (this.LocalStorageRadio.Checked && !Directory.Exists(this.LocalDirectoryBox.Text.Trim()))
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"configuation_file_path_error"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (this.LocalStorageRadio.Checked)
                    {
                        this.SelectedServer.Location = ServerLocation.Local;
                        this.SelectedServer.LocalDirectory = new DirectoryInfo(this.LocalDirectoryBox.Text.Trim());
                        this.wizardNavigation.GoPosition(WizardPage.Transmitting);
                        this.ShowCurrentPage();
                        return false;
                    }
                    this.SelectedServer.Location = ServerLocation.FTPRemote;
                }
                if (Sender == this.DatabasePanel)
                {
                    // The database page requires the settings to have been validated in the
                    // database setup control before they are copied.
                    if (!this.databaseSetup.DatabaseProperties.Validated)
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(@"database_click_validate"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (this.databaseSetup.DatabaseProperties.Validated)
                    {
                        // Six connection settings are copied into the site configuration, which is
                        // then marked as having a validated database.
                        this.SelectedServer.PHPSiteConfiguration.DatabaseHost = this.databaseSetup.DatabaseProperties.Host;
                        this.SelectedServer.PHPSiteConfiguration.DatabaseCompression = this.databaseSetup.DatabaseProperties.Compression;
                        this.SelectedServer.PHPSiteConfiguration.DatabaseName = this.databaseSetup.DatabaseProperties.DatabaseName;
                        this.SelectedServer.PHPSiteConfiguration.DatabasePassword = this.databaseSetup.DatabaseProperties.Password;
                        this.SelectedServer.PHPSiteConfiguration.DatabasePrefix = this.databaseSetup.DatabaseProperties.Prefix;
                        this.SelectedServer.PHPSiteConfiguration.DatabaseUser = this.databaseSetup.DatabaseProperties.User;
                        this.SelectedServer.PHPSiteConfiguration.DatabaseValidated = true;
                    }
                    // The configuration is sent with the login credentials, and the page stays if
                    // that call reports failure.
                    if (!Protocol.SetServerConfig(this.LoginNameBox.Text.Trim(), this.LoginPasswordBox.Text.Trim(), this.SelectedServer, true, this, null))
                    {
                        return false;
                    }
                }
                if (Sender == this.UploadPanel)
                {
                    // The page advances without uploading when the skip box is checked, FTP is not
                    // selected, or the start button is already disabled. Because the button is
                    // disabled below, a second Next after an upload has started passes straight
                    // through.
                    if (this.SkipUploadCheckBox.Checked || !this.StartUploadButton.Enabled || !this.FtpRadio.Checked)
                    {
                        return true;
                    }
                    this.StartUploadButton.Enabled = false;
                    // Handlers are wired before SetCHMOD starts. Returning false keeps the page
                    // open while the permission step runs and reports through ShowFileResponse and
                    // ShowFaqPrompt.
                    this.FtpUploader.onPermissionSet += new FTPServerUpload.UploadCHMODHandler(this.ShowFileResponse);
                    this.FtpUploader.onPermissionSetFinished += new FTPServerUpload.UploadEndHandler(this.ShowFaqPrompt);
                    this.FtpUploader.SetCHMOD();
                    return false;
                }
                else if (Sender == this.FinishPanel)
                {
                    // Leaving the finish page hands the selected site on with both flags false and
                    // then advances.
                    this.ProceedWithSelectedSite(false, false);
                }
                return true;
            }
            catch (Exception exception)
            {
                ErrorHandles.HandleSystemError(exception, true, GlobalClass.Debug, NativeLoader.ReadEncryptedString(105434));
                return false;
            }
        }

        /// <summary>
        /// Checks the server-id page fields and turns them into the server's HTTP address. The id
        /// and address must be non-empty, and the address must not contain a fixed substring; that
        /// case also selects the address text. The Id is assigned only after the Uri is built, so a
        /// failed attempt leaves the previous Id in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateServerAddress()
        {
            if (this.ServerIdBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(GlobalResources.Language.GetString(@"lz_id_not_set"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (this.ServerAddressBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105504)), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105524)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (this.ServerAddressBox.Text.Trim().IndexOf(NativeLoader.ReadEncryptedString(105542)) != -1)
            {
                MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105560)), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(105576)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.ServerAddressBox.SelectAll();
                return false;
            }
            try
            {
                // The selected protocol item's text is put in front of the host returned by
                // ValidateHost. Any exception from ValidateHost or from the Uri constructor is
                // shown as the host-not-available message.
                this.SelectedServer.HTTPUri = new Uri(this.ProtocolComboBox.SelectedItem.ToString() + HTTPFunctions.ValidateHost(this.ServerAddressBox.Text.Trim(), false));
                this.SelectedServer.Id = this.ServerIdBox.Text.Trim();
            }
            catch
            {
                MessageBox.Show(GlobalResources.Language.GetString(@"error_host_not_available"), GlobalResources.Language.GetString(@"admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // The site configuration's host follows the parsed address.
            this.SelectedServer.PHPSiteConfiguration.Host = this.SelectedServer.HTTPUri.Host;
            if (this.wizardNavigation.Route == WizardRoute.CreateNewServer)
            {
                // Only the new-server route fills in the default carrier logo and header; existing
                // servers keep their own.
                this.SelectedServer.PHPSiteConfiguration.CarrierLogoUrl = this.SelectedServer.GetDefaultCarrierLogo().AbsoluteUri;
                this.SelectedServer.PHPSiteConfiguration.CarrierHeader = this.SelectedServer.GetDefaultCarrierHeader().AbsoluteUri;
            }
            return true;
        }

        /// <summary>
        /// Runs the install work in a fixed order. Extraction must succeed before anything is
        /// saved, and a failed extraction returns false with nothing saved. The two advances of 20
        /// move the bar, and it is then set to 100 whatever value they reached. Exceptions are
        /// reported with the current ErrorContext and give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RunInstallStep()
        {
            try
            {
                if (!this.ExtractWebApplication())
                {
                    return false;
                }
                this.SaveConfiguration();
                this.AdvanceProgress(20, string.Empty);
                this.AdvanceProgress(20, string.Empty);
                this.InstallProgressBar.Value = 100;
                return true;
            }
            catch (Exception exception)
            {
                ErrorHandles.HandleSystemError(exception, true, GlobalClass.Debug, this.ErrorContext.ToString());
                return false;
            }
        }
    }
}
