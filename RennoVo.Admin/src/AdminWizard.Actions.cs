/*
 * Drives the steps of a setup wizard that installs or updates a PHP site on a server, either by
 * FTP upload or into a local directory. The shared wizardNavigation state (route, referrer page
 * and referrer position) decides which panel and buttons come next. ShowOnlyPanel keeps at most
 * one of the wizard panels visible at a time. The form's text boxes and SelectedServer are kept in
 * step: PrepareServerAddress fills the boxes from the profile, and the methods that open child
 * dialogs first write currentConfigurations back into SelectedServer. Uploads run either as an
 * asynchronous HTTP logon post or through an FTP uploader whose events drive the progress
 * controls, and profile saves are preceded by a one-event skip on the resource watcher.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Net;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Principal;
using Microsoft.Win32;
using Native.Loader;

namespace RennoVo
{
	public partial class AdminWizard : BaseForm
	{
        /// <summary>
        /// When the navigation reports the user arrived moving backward, the form is reset into the
        /// install view and the upload is restarted; in every other case it just steps back one
        /// page and redraws it.
        /// </summary>
        private void HandleBackClick()
        {
            if (wizardNavigation.ReferrerPosition == ReferrerPosition.Backward)
            {
                FinishPanel.Visible = false;
                actionButton.Visible = true;
                StartUploadButton.Visible = cancelButton.Visible = StartUploadButton.Visible = false;
                actionButton.Text = GlobalResources.Language.GetString(Language.Back);
                StartUploadButton.Text = GlobalResources.Language.GetString(Language.Cancel);
                // Value is zeroed before Maximum is set, so the bar's value is already in range
                // whatever maximum it had before.
                downloadProgressBar.Value = 0;
                downloadProgressBar.Maximum = 100;
                statusLabel.Visible = fileProgressBar.Visible = InstallProgressBar.Visible = installStatusLabel.Visible = false;
                downloadProgressBar.Visible = progressLabel.Visible = true;
                progressLabel.Text = GlobalResources.Language.GetString(Language.WizardLblCurrentProgress);

                // The install panel is shown before StartUpload runs, so the progress controls are
                // visible while the upload begins.
                ShowOnlyPanel(installPanel);

                StartUpload();
            }
            else
            {
                wizardNavigation.GoPrevious();
                ShowCurrentPage();
            }
        }

        /// <summary>
        /// Fills the server id and address boxes from SelectedServer. When no HTTP URI is stored,
        /// it falls back to the FTP host and folder, or to the local directory, depending on which
        /// radio button is checked.
        /// </summary>
        private void PrepareServerAddress()
        {
            StartUploadButton.Text = GlobalResources.Language.GetString(Language.Cancel);
            string url;
            string website;
            string path;
            string[] path_seg;
            // Database values are copied from databaseSetup into the site configuration only when
            // the previous page was Repository, so edits made there are kept.
            if (wizardNavigation.ReferrerPage == WizardPage.Repository)
            {
                SelectedServer.PHPSiteConfiguration.DatabaseHost = databaseSetup.DatabaseProperties.Host;
                SelectedServer.PHPSiteConfiguration.DatabaseCompression = databaseSetup.DatabaseProperties.Compression;
                SelectedServer.PHPSiteConfiguration.DatabaseName = databaseSetup.DatabaseProperties.DatabaseName;
                SelectedServer.PHPSiteConfiguration.DatabasePassword = databaseSetup.DatabaseProperties.Password;
                SelectedServer.PHPSiteConfiguration.DatabasePrefix = databaseSetup.DatabaseProperties.Prefix;
                SelectedServer.PHPSiteConfiguration.DatabaseUser = databaseSetup.DatabaseProperties.User;
            }
            ProtocolComboBox.SelectedIndex = 0;
            if (SelectedServer.HTTPUri != null && SelectedServer.HTTPUri.Scheme == Uri.UriSchemeHttps)
                ProtocolComboBox.SelectedIndex = 1;

            if (FtpRadio.Checked)
            {
                // A profile without an Id takes the trimmed FTP host as its id.
                if (string.IsNullOrEmpty(SelectedServer.Id))
                {
                    ServerIdBox.Text = FtpHostBox.Text.Trim();
                }
                else
                {
                    ServerIdBox.Text = SelectedServer.Id;
                }
                // Load Website into HTTP-Textbox
                if (SelectedServer.HTTPUri != null && !string.IsNullOrEmpty(SelectedServer.HTTPUri.Host))
                {
                    url = SelectedServer.HTTPUri.Host.Trim();

                    if (!string.IsNullOrEmpty(SelectedServer.HTTPUri.AbsolutePath))
                        url += SelectedServer.HTTPUri.AbsolutePath.Trim();

                    // The box is written only when the built address differs from its current
                    // text.
                    if (ServerAddressBox.Text != url)
                        ServerAddressBox.Text = url;
                }
                else
                {
                    // Without a stored URI the address is the FTP host plus "/folder" when a
                    // folder is given, e.g. host "ftp.example.com" and folder "web" give
                    // "ftp.example.com/web".
                    path = FtpFolderBox.Text.Trim();
                    ServerAddressBox.Text = FtpHostBox.Text.Trim();
                    if (!string.IsNullOrEmpty(path))
                        ServerAddressBox.Text += "/" + path;
                }
            }
            else if (LocalStorageRadio.Checked)
            {
                // A profile without an Id gets a default string read through NativeLoader.
                if (string.IsNullOrEmpty(SelectedServer.Id))
                    ServerIdBox.Text = NativeLoader.ReadEncryptedString(106584);
                else
                    ServerIdBox.Text = SelectedServer.Id;

                // Load Website into HTTP-Textbox
                if (SelectedServer.HTTPUri != null && !string.IsNullOrEmpty(SelectedServer.HTTPUri.Host))
                {
                    // Unlike the FTP branch, any port other than 80 is kept and joined with
                    // GlobalClass.UrlSeperator, e.g. localhost on port 8080 with path /site gives
                    // "localhost", the separator, "8080" and "/site".
                    website = SelectedServer.HTTPUri.Host.Trim();
                    if (SelectedServer.HTTPUri.Port != 80)
                        website += GlobalClass.UrlSeperator + SelectedServer.HTTPUri.Port.ToString();
                    if (!string.IsNullOrEmpty(SelectedServer.HTTPUri.AbsolutePath))
                        website += SelectedServer.HTTPUri.AbsolutePath.Trim();
                    if (ServerAddressBox.Text != website)
                        ServerAddressBox.Text = website;
                }
                else
                {
                    ServerAddressBox.Text = "http://your-domain.com";

                    if (LocalDirectoryBox.Text.Trim().IndexOf("htdocs") != -1)
                    {
                        path_seg = LocalDirectoryBox.Text.Trim().Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                        ServerAddressBox.Text = ServerAddressBox.Text + "/" + path_seg[path_seg.Length - 1];
                    }
                }
            }

            // Both navigation buttons end up enabled and visible, with the start button relabelled
            // Back and the action button text read through NativeLoader.
            actionButton.Enabled = actionButton.Visible = StartUploadButton.Enabled = StartUploadButton.Visible = StartUploadButton.Visible = StartUploadButton.Enabled = true;
            cancelButton.Visible = false;
            StartUploadButton.Text = GlobalResources.Language.GetString(Language.Back);
            actionButton.Text = NativeLoader.ReadEncryptedString(106664);

            ShowOnlyPanel(ServerIdPanel);
        }

        /// <summary>
        /// If the server configuration is marked deactivated, SetServerAvailability(false, ...)
        /// runs first with the login credentials. Any exception is passed to HandleSystemError,
        /// labelled with this method's name.
        /// </summary>
        private void LoadInstall()
        {
            try
            {
                if (SelectedServer.PHPServerConfiguration.Deactivated)
                    Protocol.SetServerAvailability(false, LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), SelectedServer, this, true);

                // This general reset runs first so the route-specific methods below can override
                // individual buttons; a route that is neither create nor update keeps this reset
                // state.
                actionButton.Visible = cancelButton.Visible = StartUploadButton.Enabled = false;
                StartUploadButton.Text = GlobalResources.Language.GetString(Language.LblWorking);
                if (wizardNavigation.Route == WizardRoute.CreateNewServer)
                    ShowCreateServerPage();
                else if (wizardNavigation.Route == WizardRoute.UpdateExistingServer)
                    ShowUpdateServerPage();
                ShowOnlyPanel(welcomePanel);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, "LoadInstall()");
            }
        }

        /// <summary>
        /// On the create route only Cancel is offered next to the welcome content.
        /// </summary>
        private void ShowCreateServerPage()
        {
            cancelButton.Visible = true;
            welcomeContentPanel.Visible = true;
            actionButton.Visible = false;
            helpCheckBox.Checked = true;
        }
        /// <summary>
        /// On the update route the net effect is that action and cancel are hidden while the start
        /// button is enabled and visible.
        /// </summary>
        private void ShowUpdateServerPage()
        {
            actionButton.Visible = cancelButton.Visible = StartUploadButton.Enabled = false;
            StartUploadButton.Enabled = StartUploadButton.Visible = StartUploadButton.Visible = welcomeContentPanel.Visible = true;
            helpCheckBox.Checked = true;
        }

        // select config
        private void LoadWebsiteList()
        {
            // Lists the configurations this user may see: all of them for an Administrator,
            // otherwise those whose Host is in WebsitesConfigurationAdmin.
            finishListBox.Items.Clear();
            int selIndex = 0;
            // counter counts only added items, so selIndex is a position in the filtered list;
            // e.g. configs A (hidden), B (shown), C (shown, matches) give selIndex 1. If several
            // match, the last one wins, and none gives 0.
            int counter=0;
            foreach(PhpConfig conf in currentConfigurations.Values)
            {
                if (GlobalClass.CurrentUser.Level == UserLevel.Administrator || GlobalClass.CurrentUser.WebsitesConfigurationAdmin.Contains(conf.Host))
                {
                    finishListBox.Items.Add(conf);
                    if (conf.WebsiteMatchesProfile(SelectedServer))
                    {
                        selIndex = counter;
                    }
                    counter++;
                }
            }

            // The extra link and picture are shown only to administrators.
            thirdFinishLinkLabel.Visible = finishPictureBox.Visible = GlobalClass.CurrentUser.Level == UserLevel.Administrator;

            finishListBox.SelectedIndex = selIndex;
            actionButton.Text = GlobalResources.Language.GetString(Language.WizardBtnConfigure);

            // Configure is offered only when there are no new configs, the server is single-config
            // and the user is an administrator.
            actionButton.Visible = SelectedServer.PHPServerConfiguration.NewConfigs() == 0 && SelectedServer.PHPServerConfiguration.ServerType == ServerType.SingleConfig && GlobalClass.CurrentUser.Level == UserLevel.Administrator;
            StartUploadButton.Visible = StartUploadButton.Visible = StartUploadButton.Enabled = StartUploadButton.Enabled = cancelButton.Visible = cancelButton.Enabled = true;
            welcomeContentPanel.Visible = true;

            helpCheckBox.Checked = true;

            // Only a root configuration on a single-config server stops at the finish panel; every
            // other selection goes straight on to the configuration dialog.
            if (!((PhpConfig)finishListBox.SelectedItem).Root || SelectedServer.PHPServerConfiguration.ServerType == ServerType.MultiConfig)
                ProceedWithSelectedSite(false, false);
            else
                ShowOnlyPanel(FinishPanel);
        }

        /// <summary>
        /// The link center is modal, so the wizard closes only after it has been dismissed.
        /// </summary>
        private void FinishAndClose()
        {
            OpenLinkCenter();
            Close();
        }

        /// <summary>
        /// A control other than databaseSetup is added to DatabasePanel with the same size and
        /// location, so it sits over the original. It is then filled from config c, and RefreshData
        /// runs last so it sees every property.
        /// </summary>
        private DatabaseSetup ConfigureDatabaseSetup(DatabaseSetup uc, PhpConfig c)
        {
            if(uc != databaseSetup)
            {
                DatabasePanel.Controls.Add(uc);
                uc.Size = databaseSetup.Size;
                uc.Location = databaseSetup.Location;
            }
            // Only a root configuration leaves the grid editable.
            uc.Grid.Enabled = c.Root;
            uc.Tag = c.ToString();
            uc.Server = SelectedServer;
            uc.UserId = LoginNameBox.Text;
            uc.UserPass = LoginPasswordBox.Text;
            uc.DatabaseProperties.Compression = c.DatabaseCompression;
            uc.DatabaseProperties.DatabaseName = c.DatabaseName;
            // The host comes from c, but it is copied only when the profile's site configuration
            // already has a database host.
            if (!string.IsNullOrEmpty(SelectedServer.PHPSiteConfiguration.DatabaseHost))
                uc.DatabaseProperties.Host = c.DatabaseHost;
            uc.DatabaseProperties.Password = c.DatabasePassword;
            // On the create route an empty prefix is replaced with the default table prefix in c
            // itself, so the caller's config is changed as well.
            if (wizardNavigation.Route == WizardRoute.CreateNewServer && (string.IsNullOrEmpty(c.DatabasePrefix)))
                c.DatabasePrefix = Language.TableDefaultPrefix;
            uc.DatabaseProperties.Prefix = c.DatabasePrefix;
            uc.DatabaseProperties.User = c.DatabaseUser;
            uc.RefreshData();
            return uc;
        }

        /// <summary>
        /// Sends a logon post in which each listed data index is present with an empty value. The
        /// MAC id is the MAC address string with the instance number appended.
        /// </summary>
        private void SendServerPostRequest()
        {
            ServerPostConnection postParameters = new ServerPostConnection(LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), Application.ProductVersion, true, wizardNavigation.Route == WizardRoute.UserManagement, ServerAction.Logon);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexExternUsers, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexInternUsers, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexExternFilters, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexInternGoals, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexInternGroups, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexInternVisitcards, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexInternWebcamPictures, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexGlobalTyping, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexGlobalEvents, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexInternActions, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexGlobalConfig, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexGlobalErrors, string.Empty);
            postParameters.PostValues.Add(ServerPostConnection.PostIndexGlobalAll, string.Empty);
            postParameters.MACId = SystemFunctions.GetMacAddress() + GlobalClass.Config.InstanceNumber;

            // A new client is stored in uploadClient, the proxy is set from SelectedServer, and
            // the completion handler is attached before UploadValuesAsync starts, so the result
            // always reaches HandleUploadCompleted.
            uploadClient = Protocol.CreateConnector();
            ProxyFunctions.SetGlobalProxySettings(SelectedServer);
            uploadClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(HandleUploadCompleted);
            uploadClient.UploadValuesAsync(SelectedServer.GetServerResponseURI(), GlobalResources.HttpRequestType, postParameters.GetPostValues());
        }

        /// <summary>
        /// Each panel is compared with p by reference; passing a panel not in this list hides all
        /// of them.
        /// </summary>
        private void ShowOnlyPanel(Panel p)
        {
            ServerPanel.Visible = (ServerPanel == p);
            SitePanel.Visible = (SitePanel == p);
            searchPanel.Visible = (searchPanel == p);
            UserPanel.Visible = (UserPanel == p);
            privacyPanel.Visible = (privacyPanel == p);
            GroupPanel.Visible = (GroupPanel == p);
            FtpPanel.Visible = (FtpPanel == p);
            installPanel.Visible = (installPanel == p);
            welcomePanel.Visible = (welcomePanel == p);
            LocalDirectoryPanel.Visible = (LocalDirectoryPanel == p);
            ServerIdPanel.Visible = (ServerIdPanel == p);
            CookiesPanel.Visible = (CookiesPanel == p);
            DatabasePanel.Visible = (DatabasePanel == p);
            UploadPanel.Visible = (UploadPanel == p);
            FinishPanel.Visible = (FinishPanel == p);
        }

        /// <summary>
        /// Adds the step only while the sum stays below 100, so the bar tops out under 100. For
        /// example, 90 plus 5 gives 95, and at 95 a further step of 5 fails 95 &lt; 95 and the
        /// value stays. Refresh repaints the panel straight away.
        /// </summary>
        private void AdvanceProgress(int progressPercentage, string currentAction)
        {
            try
            {
                if (InstallProgressBar.Value < 100 - progressPercentage)
                    InstallProgressBar.Value = InstallProgressBar.Value + progressPercentage;
                installPanel.Refresh();
            }
            catch(Exception ex)
            {
            }
        }

        /// <summary>
        /// With newSite true the site list is simply reloaded. Otherwise the selected config opens
        /// in a ServerConfiguration dialog; if none of the conditions below holds, a message box is
        /// shown instead.
        /// </summary>
        private void ProceedWithSelectedSite(bool newSite, bool root)
        {
            if (!newSite)
            {
                // Since && binds tighter than ||, the last test is (selected is Root and the
                // profile URI has no fragment). Any single true clause, such as a multi-config
                // server, is enough to proceed.
                if (SelectedServer.PHPServerConfiguration.ServerType != ServerType.SingleConfig || ((PhpConfig)finishListBox.SelectedItem).NewSite || root || ((PhpConfig)finishListBox.SelectedItem).WebsiteMatchesProfile(SelectedServer) || ((PhpConfig)finishListBox.SelectedItem).Root && string.IsNullOrEmpty(SelectedServer.HTTPUri.Fragment))
                {
                    Hide();
                    SelectedServer.PHPServerConfiguration = currentConfigurations;
                    // The lowercased host becomes LastSiteSelected and is the key for the
                    // following lookups. The installer name and the MD5 of the password are stored
                    // on that config before the dialog opens.
                    SelectedServer.LastSiteSelected = ((PhpConfig)finishListBox.SelectedItem).Host.ToLowerInvariant();
                    SelectedServer.PHPServerConfiguration[SelectedServer.LastSiteSelected].Installer = LoginNameBox.Text;
                    SelectedServer.PHPServerConfiguration[SelectedServer.LastSiteSelected].InstallerPassword = MD5Functions.MD5Encode(LoginPasswordBox.Text);
                    ServerConfiguration serverForm = new ServerConfiguration(SelectedServer, LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), SelectedServer.PHPServerConfiguration[SelectedServer.LastSiteSelected].NewSite, root);
                    serverForm.ShowDialog(this);
                    // After a change, SelectedServer is replaced by the static
                    // ServerConfiguration.CurrentServer, and a new site is also registered as its
                    // own server profile.
                    if (serverForm.ConfigurationChanged)
                    {
                        SelectedServer = ServerConfiguration.CurrentServer;
                        if (SelectedServer.PHPServerConfiguration[SelectedServer.LastSiteSelected].NewSite)
                        {
                            RegisterSiteServer(SelectedServer.PHPServerConfiguration[SelectedServer.LastSiteSelected], SelectedServer.PHPServerConfiguration.GetRootConfiguration());
                        }
                    }
                    // The wizard comes back only for an unchanged root site on a server that is
                    // not multi-config; every other outcome closes it.
                    if (SelectedServer.PHPServerConfiguration[SelectedServer.LastSiteSelected].Root && !serverForm.ConfigurationChanged && SelectedServer.PHPServerConfiguration.ServerType != ServerType.MultiConfig)
                        Show();
                    else
                        Close();
                }
                else
                {
                    MessageBox.Show(GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106776)), GlobalResources.Language.GetString(NativeLoader.ReadEncryptedString(106828)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                LoadWebsiteList();
            }
        }

        /// <summary>
        /// Builds a profile copy for a site. A non-root site gets the id "host", UrlSeperator,
        /// "root host"; a root site gets "host@".
        /// </summary>
        private void RegisterSiteServer(PhpConfig newConfig, PhpConfig root)
        {
            Server server = new Server(SelectedServer);
            if (!newConfig.Root)
            {
                server.Id = newConfig.Host + GlobalClass.UrlSeperator + root.Host;
            }
            else
            {
                server.Id = newConfig.Host + "@";
            }
            string uriString = null;
            if (!newConfig.Root)
            {
                uriString = server.HTTPUri.AbsoluteUri;
                if (!string.IsNullOrEmpty(server.HTTPUri.Fragment))
                {
                    uriString = server.HTTPUri.AbsoluteUri.Replace(server.HTTPUri.Fragment, string.Empty);
                }
                server.HTTPUri = new Uri(uriString.Replace(server.HTTPUri.Host, root.Host) + "/" + newConfig.Host);
            }
            else
            {
                // For a root site a fragment is turned into a path segment named after the host;
                // with no fragment the URI is rebuilt unchanged.
                if (!string.IsNullOrEmpty(server.HTTPUri.Fragment))
                {
                    server.HTTPUri = new Uri(server.HTTPUri.AbsoluteUri.Replace(server.HTTPUri.Fragment, "/" + newConfig.Host));
                }
                else
                {
                    server.HTTPUri = new Uri(server.HTTPUri.AbsoluteUri);
                }
            }
            // Removing an existing entry before Add makes re-registering the same id replace the
            // old profile rather than duplicate it.
            if (ApplicationBaseClass.Servers.ContainsKey(server.Id))
                ApplicationBaseClass.Servers.Remove(server.Id);

            ApplicationBaseClass.Servers.Add(server.Id, server);
            // As with every save in this file, the resource watcher is told to skip one event
            // right before SaveServerProfiles.
            GlobalClass.ServerResourceWatcher.SkipEvents(1);
            ApplicationBaseClass.SaveServerProfiles();
        }

        /// <summary>
        /// The wizard hides while the modal user management dialog runs and closes once it returns,
        /// after the current configurations are written into the profile.
        /// </summary>
        private void OpenUserManagement()
        {
            Hide();
            SelectedServer.PHPServerConfiguration = currentConfigurations;
            UserManagement ulcForm = new UserManagement(SelectedServer, GlobalClass.CurrentUser);
            ulcForm.ShowDialog(this);
            Close();
        }

        /// <summary>
        /// The link center gets the downloaded files, the profile with current configurations, and
        /// the trimmed login credentials.
        /// </summary>
        private void OpenLinkCenter()
        {
            SelectedServer.PHPServerConfiguration = currentConfigurations;
            LinkCenter LinkCenterForm = new LinkCenter(downloadedFiles, SelectedServer, new Authentication(LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim()));
            LinkCenterForm.ShowDialog(this);
        }

        // Tests
        private void ActionLinksWizardUrlTest()
        {
            // The URL test dialog is modal; its Validated result is stored on the profile whether
            // or not the URL changes.
            UrlTest urlTest = new UrlTest(SelectedServer, ServerAddressBox.Text.Trim(), UserNameBox.Text.Trim());
            urlTest.ShowDialog(this);
            SelectedServer.Validated = urlTest.Validated;
            // The user is asked before the profile adopts a URL that differs from the tested one.
            if (urlTest.HTTPUrl.AbsoluteUri != SelectedServer.HTTPUri.AbsoluteUri)
            {
                if (MessageBox.Show(GlobalResources.Language.GetString(Language.GlobalActionsWizardUrlTestChangeUrlQuestion), GlobalResources.Language.GetString(Language.GlobalActionsWizardUrlTestChangeUrl), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // Validated is captured before the URI change and save and reapplied
                        // afterwards, so the test's result is the final value. If any step fails,
                        // an error message is shown, but steps already done stay applied.
                        bool validated = urlTest.Validated;
                        SelectedServer.HTTPUri = urlTest.HTTPUrl;
                        ServerAddressBox.Text = urlTest.HTTPUrl.Host + urlTest.HTTPUrl.AbsolutePath;
                        GlobalClass.ServerResourceWatcher.SkipEvents(1);
                        ApplicationBaseClass.SaveServerProfiles();
                        SelectedServer.Validated = validated;
                    }
                    catch
                    {
                        MessageBox.Show(GlobalResources.Language.GetString(Language.GlobalActionsWizardUrlTestChangeUrlError), GlobalResources.Language.GetString(Language.GlobalActionsWizardUrlTestChangeUrl), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        /// <summary>
        /// Only a newly created FTP-remote server has its local directory deleted, recursively; any
        /// exception during deletion is ignored.
        /// </summary>
        private void DeleteLocalDirectory()
        {
            try
            {
                if (wizardNavigation.Route == WizardRoute.CreateNewServer && SelectedServer.Location == ServerLocation.FTPRemote)
                {
                    if (Directory.Exists(SelectedServer.LocalDirectory.FullName))
                        Directory.Delete(SelectedServer.LocalDirectory.FullName, true);
                }
            }
            catch { }
        }

        // server actions
        private void RemoveSelectedServer()
        {
            // The Count checks come before SelectedItem.ToString. The profile is removed only if
            // its id equals the combo text, yet the combo item is removed, profiles saved and the
            // combo refilled in every case.
            if (ApplicationBaseClass.Servers.Count > 0 && ServerComboBox.Items.Count > 0 && ApplicationBaseClass.Servers.ContainsKey(ServerComboBox.SelectedItem.ToString()))
                ApplicationBaseClass.Servers.Remove(ServerComboBox.SelectedItem.ToString());

            ServerComboBox.Items.Remove(ServerComboBox.SelectedItem);
            GlobalClass.ServerResourceWatcher.SkipEvents(1);
            ApplicationBaseClass.SaveServerProfiles();
            ApplicationBaseClass.Servers.FillComboBox(null, ServerComboBox, new Button[] { editServerButton, removeServerButton, connectServerButton });
        }

        /// <summary>
        /// Wires all uploader events before anything runs, so progress, status, error, abort and
        /// end reach this form. The transfer type is the protocol combo index cast to
        /// FileTransferType, so the combo's item order must match the enum's order.
        /// </summary>
        private void StartFtpUpload()
        {
            isAborted = false;
            FtpUploader = new FTPServerUpload(HTTPFunctions.ValidateFolder(FtpFolderBox.Text.Trim()), SelectedServer.FTPUser, FtpPasswordBox.Text.Trim(), SelectedServer, wizardNavigation.Route, this, (FileTransferType)ftpProtocolComboBox.SelectedIndex);
            FtpUploader.onEnd += new FTPServerUpload.UploadEndHandler(RefreshUiState);
            FtpUploader.onError += new FTPServerUpload.UploadErrorHandler(HandleUploadException);
            FtpUploader.onAbort += new FTPServerUpload.UploadAbortHandler(ShowUploadCompleted);
            FtpUploader.onMaximumActionChange += new FTPServerUpload.UploadProgressHandler(SetProgressStep);
            FtpUploader.onMaximumStatusChange += new FTPServerUpload.UploadProgressHandler(SetProgressMaximum);
            FtpUploader.onProgressActionChange += new FTPServerUpload.UploadProgressHandler(SetProgressValue);
            FtpUploader.onProgressStatusChange += new FTPServerUpload.UploadProgressHandler(IncrementProgress);
            FtpUploader.onActionChange += new FTPServerUpload.UploadMessageHandler(UpdateStatusLabel);
            FtpUploader.onStatusChange += new FTPServerUpload.UploadMessageHandler(SetControlText);
            try
            {
                // Labels and all three progress bars are cleared before the install step runs.
                progressLabel.Text = statusLabel.Text = string.Empty;
                InstallProgressBar.Value = fileProgressBar.Value = downloadProgressBar.Value = 0;

                // If the install step fails and the uploader was not aborted, the wizard goes back
                // to choosing an output location; either way nothing is uploaded.
                if (!RunInstallStep())
                {
                    if (!FtpUploader.Aborted)
                    {
                        wizardNavigation.GoPosition(WizardPage.SelectOutputLocation);
                        ShowCurrentPage();
                    }
                    return;
                }
                actionButton.Enabled = true;
                // Only FTP-remote servers start the asynchronous transfer; other locations close
                // the wizard at this point.
                if (SelectedServer.Location == ServerLocation.FTPRemote)
                    FtpUploader.StartTransmitAsync();
                else
                    CloseWizard();
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, NativeLoader.ReadEncryptedString(106970));
            }
        }
    }	
}
