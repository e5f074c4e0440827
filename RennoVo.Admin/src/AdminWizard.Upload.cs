/*
 * Drives the transmitting end of the admin wizard. StartUpload posts a ListOrganizationalUnits
 * request to the selected server without blocking; while it runs, progress events nudge the
 * download bar forward, and HandleServerUploadResponse gets the result. ProcessServerResponse
 * replaces cached logo, header and banner PNGs with the images returned in the response XML, then
 * moves the wizard on. SaveConfiguration writes the server configuration file, the optional
 * deinstall scripts and the default images into the server's local directory. The navigation
 * helpers and OnBackClicked move between pages and share the progress bars, downloadedFiles,
 * isAborted and SelectedServer with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Net;
using System.Drawing.Imaging;

namespace RennoVo
{
    public partial class AdminWizard : BaseForm
    {
        private void StartUpload()
        {
            // Disabled so a second request can't be started while this one is in flight; the
            // image-saving branch of ProcessServerResponse turns it back on.
            actionButton.Enabled = false;
            ServerPostConnection spc = new ServerPostConnection(LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), true, ServerAction.ListOrganizationalUnits);
            uploadClient = Protocol.CreateConnector();
            // Both handlers are attached before UploadValuesAsync starts, so no progress or
            // completion event can fire before it has a handler.
            uploadClient.UploadProgressChanged += OnUploadProgressChanged;
            uploadClient.UploadValuesCompleted += HandleServerUploadResponse;
            uploadClient.UploadValuesAsync(SelectedServer.GetServerResponseURI(), GlobalResources.HttpRequestType, spc.GetPostValues(), HTTPFunctions.INIT_TRASH);
        }

        /// <summary>
        /// The byte counts in the event args are not used. Each event moves the bar by a step that
        /// shrinks as the bar fills: 5 up to 20, 4 above 20, 3 above 30, 2 above 40 and 1 above 50.
        /// For example, at 25 the step is 4 and the bar moves to 29. The strict less-than test
        /// keeps the bar below Maximum, so with Maximum 100 a bar at 99 stays at 99. Any exception
        /// from setting Value is swallowed.
        /// </summary>
        private void OnUploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            try
            {
                int step = 5;

                if (downloadProgressBar.Value > 20)
                    step = 4;
                if (downloadProgressBar.Value > 30)
                    step = 3;
                if (downloadProgressBar.Value > 40)
                    step = 2;
                if (downloadProgressBar.Value > 50)
                    step = 1;

                if (downloadProgressBar.Value + step < downloadProgressBar.Maximum)
                    downloadProgressBar.Value += step;
            }
            catch { }
        }

        /// <summary>
        /// Trailing separators are trimmed and exactly one is added back, so a folder such as
        /// C:\tmp doesn't match a sibling such as C:\tmp2\a.png. FileInfo.FullName is an absolute,
        /// normalized path, so a name whose ".." segments climb out of the folder fails the
        /// ordinal, case-insensitive prefix test.
        /// </summary>
        private static bool IsInsideDirectory(DirectoryInfo directory, FileInfo file)
        {
            string basePath = directory.FullName.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return file.FullName.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Runs when the server's response arrives. Any exception that escapes the inner handlers
        /// is shown in a message box rather than thrown, and the current page is left as it is.
        /// </summary>
        private void ProcessServerResponse(ServerResponseUser r)
        {
            try
            {
                // Creates the temporary image folder under the personal folder if it is missing.
                // If it exists, stale PNGs whose names contain "logo.", "header." or "banner." are
                // deleted first, and a file that can't be deleted is skipped silently.
                DirectoryInfo di = new DirectoryInfo(System.IO.Path.Combine(ApplicationBaseClass.PersonalFolder, PropertyCore.TEMP_IMAGE_SUBDIR));
                if (!di.Exists)
                {
                    di.Create();
                }
                else
                {
                    foreach (FileInfo fi in di.GetFiles("*.png"))
                    {
                        if (fi.Name.IndexOf("logo.") != -1 || fi.Name.IndexOf("header.") != -1 || fi.Name.IndexOf("banner.") != -1)
                        {
                            try
                            {
                                fi.Delete();
                            }
                            catch
                            {

                            }
                        }
                    }
                }
                r.GetResponseCode();
                // Only a successful extraction with response code 1 goes on. Any other result
                // leaves the wizard on its page and shows no message.
                if (r.Result == ExtractionResult.Successful && r.ResponseCode == 1)
                {
                    // Only the first <images> element is read. If it is absent nothing happens; if
                    // it has no children the wizard advances directly.
                    if (r.Xml != null && r.Xml.GetElementsByTagName("images")[0] != null)
                    {
                        if (r.Xml.GetElementsByTagName("images")[0].ChildNodes.Count > 0)
                        {
                            Queue<Uri> images = new Queue<Uri>();
                            foreach (XmlNode node in r.Xml.GetElementsByTagName("images")[0].ChildNodes)
                            {
                                try
                                {
                                    // The name and data attributes are both Base64 text. The
                                    // decoded name is joined to the folder and checked against it,
                                    // so a name that resolves outside the folder is skipped. A
                                    // node with a missing attribute, undecodable data or a failed
                                    // save is skipped silently and not recorded.
                                    FileInfo imageFile = new FileInfo(System.IO.Path.Combine(di.FullName, Base64.Decode(node.Attributes["name"].InnerText)));
                                    if (!IsInsideDirectory(di, imageFile))
                                        continue;
                                    Image image = Base64.Base64ToImage(Base64.Decode(node.Attributes["data"].InnerText));
                                    image.Save(imageFile.FullName);
                                    // downloadedFiles records each file actually written, and the
                                    // sweep below uses it to decide which PNGs to keep.
                                    downloadedFiles.Enqueue(imageFile);
                                }
                                catch
                                {

                                }
                            }
                            // When the images queue is empty, the download bar is filled one step
                            // at a time up to Maximum and the wizard advances at once.
                            if (images.Count == 0)
                            {
                                do
                                {
                                    downloadProgressBar.Value += 1;
                                }
                                while (downloadProgressBar.Value < downloadProgressBar.Maximum);
                                AdvancePage();
                            }
                            else
                            {
                                // Both bars restart from zero, and the file bar is sized to the
                                // number of queued images.
                                downloadProgressBar.Value = 0;
                                fileProgressBar.Value = 0;
                                fileProgressBar.Maximum = images.Count;
                                try
                                {
                                    // Deletes every PNG in the folder that wasn't saved by this
                                    // response, matching full paths with a case-sensitive
                                    // comparison. One try wraps the whole sweep, so the first
                                    // failed delete ends it.
                                    foreach (var file in di.GetFiles("*.png"))
                                    {
                                        bool downloaded = false;
                                        foreach (var item in downloadedFiles)
                                            if (item.FullName == file.FullName)
                                            {
                                                downloaded = true;
                                                break;
                                            }
                                        if (!downloaded)
                                            file.Delete();
                                    }
                                }
                                catch { }

                                try
                                {
                                    // AdvancePage is marshalled to the UI thread with Invoke, and
                                    // only while the form is still alive and no cancel has been
                                    // requested. An exception from Invoke is ignored.
                                    if (!IsDisposed && !Disposing && !cancelRequested)
                                    {
                                        this.Invoke(new MethodInvoker(AdvancePage));
                                    }
                                }
                                catch
                                {

                                }
                                actionButton.Enabled = true;
                            }
                        }
                        else
                        {
                            AdvancePage();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GlobalResources.Language.GetString("admin_wizard_err_title"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void SetProgressText(string text)
        {
            progressLabel.Text = text;
        }

        private void SetStatusText(string text)
        {
            statusLabel.Text = text;
        }

        /// <summary>
        /// Values outside Minimum..Maximum are dropped quietly instead of letting ProgressBar.Value
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private void SetFileProgress(int value)
        {
            try
            {
                if (value <= fileProgressBar.Maximum && value >= fileProgressBar.Minimum)
                    fileProgressBar.Value = value;
            }
            catch { }
        }

        private void SetDownloadProgress(int value)
        {
            try
            {
                if (value <= downloadProgressBar.Maximum && value >= downloadProgressBar.Minimum)
                    downloadProgressBar.Value = value;
            }
            catch { }
        }

        /// <summary>
        /// A maximum of zero or less is ignored, so the bar keeps its previous range.
        /// </summary>
        private void SetFileProgressMaximum(int maximum)
        {
            try
            {
                if (maximum > 0)
                    fileProgressBar.Maximum = maximum;
            }
            catch { }
        }

        private void SetDownloadProgressMaximum(int maximum)
        {
            try
            {
                if (maximum > 0)
                    downloadProgressBar.Maximum = maximum;
            }
            catch { }
        }

        /// <summary>
        /// The isAborted flag makes this run once per transmission, even if it is triggered again.
        /// It stops the FTP uploader if one exists and hasn't already aborted, removes the local
        /// staging directory, and then steps back one page.
        /// </summary>
        private void AbortUpload()
        {
            if (!isAborted)
            {
                isAborted = true;
                if (FtpUploader != null && !FtpUploader.Aborted)
                {
                    FtpUploader.Abort();
                }
                DeleteLocalDirectory();
                GoToPreviousPage();
            }
        }

        /// <summary>
        /// The Back button does something different on each page. On Transmitting it asks first,
        /// with No as the default button, and aborts only on Yes. On the FTP settings page it opens
        /// the FTP proxy editor and on the profile-saving page the HTTP proxy editor, saving the
        /// server profiles only when the editor returns OK.
        /// </summary>
        private void OnBackClicked()
        {
            if (wizardNavigation.CurrentPage == WizardPage.Transmitting)
            {
                DialogResult result = MessageBox.Show(GlobalResources.Language.GetString(global::Native.Loader.NativeLoader.ReadEncryptedString(107230)), GlobalResources.Language.GetString(global::Native.Loader.NativeLoader.ReadEncryptedString(107270)), MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                    return;
                actionButton.Enabled = false;
                AbortUpload();
            }
            else if (wizardNavigation.CurrentPage == WizardPage.WebSiteSelection)
            {
                // On website selection, going back is delegated to ProceedWithSelectedSite(false,
                // true) instead of a plain page step.
                ProceedWithSelectedSite(false, true);
            }
            else if (wizardNavigation.CurrentPage == WizardPage.FTPSettings)
            {
                EditProxy proxy = new EditProxy(true, SelectedServer, EditProxyType.FTPProxy);
                if (proxy.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedServer.FTPProxyAuthentication = proxy.ProxyAuthentication;
                    SelectedServer.FTPProxyPort = proxy.ProxyPort;
                    SelectedServer.FTPProxyBypassLocal = proxy.ProxyBypassLocal;
                    SelectedServer.FTPProxyPassword = proxy.ProxyPassword;
                    SelectedServer.FTPProxyUrl = proxy.ProxyHost;
                    SelectedServer.FTPProxyUsername = proxy.ProxyUsername;
                    SelectedServer.FTPProxyType = FTPFunctions.GetProxyType(proxy.ProxyType);
                    SelectedServer.FTPProxyUsage = proxy.ProxyUsage;
                    // SkipEvents(1) is called on the resource watcher before SaveServerProfiles
                    // writes the profiles.
                    GlobalClass.ServerResourceWatcher.SkipEvents(1);
                    ApplicationBaseClass.SaveServerProfiles();
                }
            }
            else if (wizardNavigation.CurrentPage == WizardPage.SaveServerProfile)
            {
                EditProxy proxy = new EditProxy(true, SelectedServer, EditProxyType.HTTPProxy);
                if (proxy.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedServer.HTTPProxyAuthentication = proxy.ProxyAuthentication;
                    SelectedServer.HTTPProxyPort = proxy.ProxyPort;
                    SelectedServer.HTTPProxyBypassLocal = proxy.ProxyBypassLocal;
                    SelectedServer.HTTPProxyPassword = proxy.ProxyPassword;
                    SelectedServer.HTTPProxyUrl = proxy.ProxyHost;
                    SelectedServer.HTTPProxyUsername = proxy.ProxyUsername;
                    SelectedServer.HTTPProxyUsage = proxy.ProxyUsage;
                    SelectedServer.HTTPUseStandardProxy = proxy.StandardProxy;
                    GlobalClass.ServerResourceWatcher.SkipEvents(1);
                    ApplicationBaseClass.SaveServerProfiles();
                }
            }
            else if (wizardNavigation.CurrentPage == WizardPage.DownloadBanner)
            {
                // Any banner download still running is aborted. The wizard then jumps straight to
                // server-profile selection instead of going back one page.
                if (pendingDownload != null)
                {
                    pendingDownload.Abort();
                }
                wizardNavigation.GoPosition(WizardPage.SelectServerProfile);
                ShowCurrentPage();
            }
            else
            {
                GoToPreviousPage();
            }
        }

        /// <summary>
        /// Builds the configuration for SelectedServer and writes it, with the scripts and images,
        /// into its LocalDirectory. Exceptions are rethrown to the caller rather than shown here.
        /// </summary>
        private void SaveConfiguration()
        {
            try
            {
                this.configFilePath = System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.SERVER_MAIN_FILE);
                // When updating, the configuration loaded earlier replaces the server's one
                // entirely. Otherwise only its ServerID is copied, and only if one was loaded;
                // that ID feeds the trial hashes below.
                if (this.wizardNavigation.Route == WizardRoute.UpdateExistingServer)
                {
                    SelectedServer.PHPServerConfiguration = currentConfigurations;
                }
                else if (currentConfigurations != null)
                {
                    SelectedServer.PHPServerConfiguration.ServerID = currentConfigurations.ServerID;
                }

                // Licenses are reset to a single LicenseOPR, keyed by its activation key, for new
                // servers and for servers whose major version is below the application's. For
                // example, a 5.x server under a 6.x admin gets its licenses reset.
                if (SelectedServer.Version.Major < new Version(Application.ProductVersion).Major || wizardNavigation.Route == WizardRoute.CreateNewServer)
                {
                    SelectedServer.PHPServerConfiguration.Licenses = new Dictionary<string, IPremiumOption>();
                    LicenseOPR opr = new LicenseOPR(SelectedServer);
                    SelectedServer.PHPServerConfiguration.Licenses.Add(opr.ActivationKey, opr);
                }

                if (wizardNavigation.Route == WizardRoute.CreateNewServer)
                {
                    // A new server gets the NGL, STR, NBL and CSP options, each with a trial hash
                    // built from the ServerID, the option type and the server's local time.
                    SelectedServer.PHPServerConfiguration.PremiumOptions = new Dictionary<PremiumOptionType, IPremiumOption>();
                    SelectedServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.NGL, new PremiumOptionNGL(string.Empty, PremiumOption.GetTrialHash(SelectedServer.PHPServerConfiguration.ServerID, PremiumOptionType.NGL, SelectedServer.LocalTime), SelectedServer));
                    SelectedServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.STR, new PremiumOptionSTR(PremiumOption.GetTrialHash(SelectedServer.PHPServerConfiguration.ServerID, PremiumOptionType.STR, SelectedServer.LocalTime), SelectedServer));
                    SelectedServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.NBL, new PremiumOptionNBL(PremiumOption.GetTrialHash(SelectedServer.PHPServerConfiguration.ServerID, PremiumOptionType.NBL, SelectedServer.LocalTime), SelectedServer));
                    SelectedServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.CSP, new PremiumOptionCSP(PremiumOption.GetTrialHash(SelectedServer.PHPServerConfiguration.ServerID, PremiumOptionType.CSP, SelectedServer.LocalTime), SelectedServer));
                    SelectedServer.PHPSiteConfiguration.ShowDefaultStartpage = true;

                    if (SelectedServer.PHPSiteConfiguration.OutgoingServers.Count == 0)
                    {
                        // With no outgoing mail servers configured, the group named in GroupIdBox
                        // gets the placeholder value "rennovo_mta_n_a" as its TicketEmailOut.
                        SelectedServer.RegisteredGroups[GroupIdBox.Text.Trim()].TicketEmailOut = "rennovo_mta_n_a";
                    }
                }

                // A form height at or below PhpConfig's default is raised to that default, so the
                // height never ends up below it.
                if (SelectedServer.PHPSiteConfiguration.FormHeight <= new PhpConfig().FormHeight)
                {
                    SelectedServer.PHPSiteConfiguration.FormHeight = new PhpConfig().FormHeight;
                }

                // The deinstall PHP scripts and the redirect pages are written from script
                // resources only when the user asked for them.
                if (createScriptsCheckBox.Checked)
                {
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_php_file"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.SCRIPT_SELF_DESTRUCT_FILE_NAME), Encoding.Default);
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_php_gate"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.SCRIPT_SELF_DESTRUCT_REDIRECT_PHP_FILE), Encoding.Default);
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_redirect_account"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.FILENAME_CUSTOM_ACCOUNT_FILE), Encoding.Default);
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_redirect_chat"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.FILENAME_CUSTOM_CHAT_FILE), Encoding.Default);
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_redirect_client"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.FILENAME_CUSTOM_CLIENT_FILE), Encoding.Default);
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_redirect_mobile"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.FILENAME_CUSTOM_MOBILE_FILE), Encoding.Default);
                }

                Images.CARRIER_LOGO_DEFAULT.Save(System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.FILENAME_CUSTOM_IMAGES_LOGO));
                Images.CARRIER_HEADER_DEFAULT.Save(System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, PropertyCore.FILENAME_CUSTOM_IMAGES_HEADER));

                if (wizardNavigation.Route == WizardRoute.CreateNewServer)
                {
                    // For a new server the installer's name and MD5-hashed password come from the
                    // account fields and are set on the internal site entry. For an update, the
                    // lines below take them from the login fields and set them on the site
                    // configuration instead.
                    SelectedServer.PHPServerConfiguration[PropertyCore.INTERNAL_SITE_ID].Installer = UserNameBox.Text;
                    SelectedServer.PHPServerConfiguration[PropertyCore.INTERNAL_SITE_ID].InstallerPassword = MD5Functions.MD5Encode(PasswordBox.Text);
                    SelectedServer.PHPServerConfiguration[PropertyCore.INTERNAL_SITE_ID].CookieLifetime = (int)cookieLifetimeBox.Value;
                    SelectedServer.PHPServerConfiguration[PropertyCore.INTERNAL_SITE_ID].RespectDNT = respectDntCheckBox.Checked;
                    SelectedServer.PHPServerConfiguration[PropertyCore.INTERNAL_SITE_ID].MaskIP = maskIpCheckBox.Checked;
                }
                else if (wizardNavigation.Route == WizardRoute.UpdateExistingServer)
                {
                    SelectedServer.PHPSiteConfiguration.Installer = LoginNameBox.Text;
                    SelectedServer.PHPSiteConfiguration.InstallerPassword = MD5Functions.MD5Encode(LoginPasswordBox.Text);
                    SelectedServer.PHPSiteConfiguration.CookieLifetime = (int)cookieLifetimeBox.Value;
                    SelectedServer.PHPSiteConfiguration.RespectDNT = respectDntCheckBox.Checked;
                    SelectedServer.PHPSiteConfiguration.MaskIP = maskIpCheckBox.Checked;
                }

                // The configuration file holds the Base64-encoded output of GetPHP. It is written
                // after every setting above has been applied, so it contains all of them.
                SystemFunctions.CreateFile(Base64.Encode(SelectedServer.PHPServerConfiguration.GetPHP(false, SelectedServer.PHPSiteConfiguration, null)), configFilePath, Encoding.Default);
                if (createScriptsCheckBox.Checked)
                {
                    SystemFunctions.CreateFile(GlobalResources.Scripts.GetString("deinstall_instruction"), System.IO.Path.Combine(SelectedServer.LocalDirectory.FullName, "___DEINSTALL___"), Encoding.Default);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Moves forward only if the visible panel passes validation. On the Finished page it sets
        /// DialogResult to OK instead, which closes the wizard when it is shown modally.
        /// </summary>
        private void AdvancePage()
        {
            if (ValidatePage(GetVisiblePanel()))
            {
                if (wizardNavigation.CurrentPage != WizardPage.Finished)
                {
                    wizardNavigation.GoNext();
                    ShowCurrentPage();
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        private void GoToPreviousPage()
        {
            wizardNavigation.GoPrevious();
            ShowCurrentPage();
        }

        /// <summary>
        /// Closes the FTP connection and removes the local staging directory before AdvancePage
        /// runs, which can close the wizard if it is on the Finished page.
        /// </summary>
        private void CloseWizard()
        {
            FtpUploader.Close();
            DeleteLocalDirectory();
            AdvancePage();
        }

        /// <summary>
        /// Saved logons are keyed by hostname. With the checkbox ticked, the entry is replaced or
        /// added; otherwise an existing entry keeps its key but loses its username, password and
        /// SaveLogin flag. The whole logon list is exported to the credentials file in every case,
        /// even when nothing changed.
        /// </summary>
        private void UpdateFTPCredentials(string username, string password, string hostname)
        {
            if (saveLogonCheckBox.Checked)
            {
                ServerLogon login = new ServerLogon();
                login.ServerName = hostname;
                login.Username = username;
                login.Password = password;
                login.SaveLogin = true;
                if (GlobalClass.Config.ServerLogons.ContainsKey(hostname))
                {
                    GlobalClass.Config.ServerLogons[hostname] = login;
                }
                else
                {
                    GlobalClass.Config.ServerLogons.Add(hostname, login);
                }
            }
            else
            {
                if (GlobalClass.Config.ServerLogons.ContainsKey(hostname))
                {
                    GlobalClass.Config.ServerLogons[hostname].SaveLogin = false;
                    GlobalClass.Config.ServerLogons[hostname].Username = GlobalClass.Config.ServerLogons[hostname].Password = string.Empty;
                }
            }

            GlobalClass.Config.ServerLogons.Export(System.IO.Path.Combine(ApplicationBaseClass.PersonalFolder, PropertyCore.FILENAME_SERVER_CREDENTIALS_FILE));
        }
    }
}
