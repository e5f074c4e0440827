/*
 * Validates the server settings form before saving, and manages premium add-on and license state
 * for the current server. ValidateSettings runs a series of checks; if any fail, it switches to
 * the relevant tab and shows a single message. RequestPremiumVerification collects hashes for the
 * non-trial licenses and the add-ons marked active, picks one at random and posts it
 * asynchronously to the activation check page, passing the option type as the user token.
 * ActivatePremiumOption and SetPremiumOptionStateDetailed replace an option's entry in
 * PremiumOptions or Licenses and update the matching buttons, links and settings panels.
 * DeactivatePremiumOption posts a deactivation request. The IsInitialized, NblActive, NglActive
 * and StrActive flags set here decide which hashes the verification request can pick.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Xml.XPath;

namespace RennoVo
{
    public partial class ServerConfiguration : BaseForm
    {
        /// <summary>
        /// Returns true only when no check produced a warning. Each failing check overwrites the
        /// warning and the selected tab, so only the last failing check's message and tab are
        /// shown. Cancelling the deactivation prompt returns false without showing any message.
        /// Some fields are normalized in place even when validation later fails.
        /// </summary>
        private bool ValidateSettings()
        {
            // An empty string means success; any non-empty value, including an exception message,
            // makes the method show it and return false.
            string strWarningInformation = string.Empty;
            try
            {
                //Check if the database test succeeded, else warn and change tab
                if (!sqlControl.DatabaseProperties.Validated)
                {
                    // This does not return early: later checks still run and may replace the
                    // message and tab chosen here.
                    strWarningInformation = GlobalResources.Language.GetString("t_warning_mysql_test");
                    SettingsTabControl.SelectedTab = SettingsTabControl.TabPages["tab_server_database"];
                }

                // Line breaks become semicolons before the forbidden-character and emptiness
                // checks below, so multi-line input is tested and stored as one
                // semicolon-separated list.
                ProfileTextBox.Text = ProfileTextBox.Text.Replace("\n", ";");
                HostTextBox.Text = HostTextBox.Text.Replace("\n", ";");
                PHPServerConfiguration serverConfiguration = CurrentServer.PHPServerConfiguration;
                
                //Warn when the server is about to be deactivated
                if (!serverConfiguration.Deactivated && cbxDeactivated.Checked)
                {
                    // The prompt appears only on the transition from active to deactivated (stored
                    // flag false, checkbox now checked), so an already deactivated server saves
                    // without asking again.
                    if (MessageBox.Show(null, GlobalResources.Language.GetString("t_deactivated_warning") + "\r\n\r\n", GlobalResources.Language.GetString("t_attention"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        return false;
                }

                // Trimming the up-down text here means surrounding whitespace is not part of the
                // value once validation runs.
                TrackingPollFrequencyUpDown.Text = TrackingPollFrequencyUpDown.Text.Trim();
                FirstThresholdUpDown.Text = FirstThresholdUpDown.Text.Trim();
                
                //Check for forbidden chars
                if (HostTextBox.Text.IndexOf("<") != -1 || HostTextBox.Text.IndexOf(">") != -1 || HostTextBox.Text.IndexOf("\"") != -1)
                {
                    SettingsTabControl.SelectedTab = AccessTabPage;
                    strWarningInformation = GlobalResources.Language.GetString("t_no_html_codes");
                }

                //Check for forbidden chars
                if (ProfileTextBox.Text.IndexOf("<") != -1 || ProfileTextBox.Text.IndexOf(">") != -1 || ProfileTextBox.Text.IndexOf("\"") != -1)
                {
                    SettingsTabControl.SelectedTab = AccessTabPage;
                    strWarningInformation = GlobalResources.Language.GetString("t_no_html_codes");
                }
                
                // An enabled profile restriction with an empty list is rejected. After the newline
                // replacement, a list holding only line breaks is no longer empty, so it passes
                // this check.
                if (EnableProfileCheckBox.Checked && String.IsNullOrEmpty(ProfileTextBox.Text))
                {
                    SettingsTabControl.SelectedTab = AccessTabPage;
                    strWarningInformation = GlobalResources.Language.GetString("t_warning_allow_users_enabled");
                }
                
                if (UseCustomHostCheckBox.Checked && String.IsNullOrEmpty(HostTextBox.Text))
                {
                    SettingsTabControl.SelectedTab = AccessTabPage;
                    strWarningInformation = GlobalResources.Language.GetString("t_warning_deny_users_enabled");
                }

                // Tickets with no payment provider are rejected. The message's %LANG% token
                // becomes the upper-cased default site language, for example "de" becomes "DE".
                if (TicketListBox.Items.Count > 0 && PaymentProviderListBox.Items.Count == 0)
                {
                    SettingsTabControl.SelectedTab = SitesTabPage;
                    strWarningInformation = GlobalResources.Language.GetString("t_warning_no_default").Replace("%LANG%", CurrentServer.PHPSiteConfiguration.DefaultLanguage.ToUpper());
                }
                if (OwnPaymentPageRadio.Checked && string.IsNullOrEmpty(OwnPaymentPageUrlTextBox.Text))
                {
                    SettingsTabControl.SelectedTab = SitesTabPage;
                    strWarningInformation = GlobalResources.Language.GetString("t_warning_no_url").Replace("%LANG%", CurrentServer.PHPSiteConfiguration.DefaultLanguage.ToUpper());
                }
                // The URL is parsed whenever text is present, even if the own-payment-page option
                // is not selected. The Uri constructor throws on relative or malformed input, and
                // that exception's message becomes the warning.
                if (!string.IsNullOrEmpty(OwnPaymentPageUrlTextBox.Text))
                {
                    try { new Uri(OwnPaymentPageUrlTextBox.Text); }
                    catch (Exception ex){ SettingsTabControl.SelectedTab = SitesTabPage; strWarningInformation = ex.Message; }
                }
            }
            catch(Exception ex)
            {
                // Any unexpected exception from the checks above is shown to the user as the
                // warning instead of propagating, so the save is blocked rather than crashing the
                // form.
                strWarningInformation = ex.Message;
            }
            if (string.IsNullOrEmpty(strWarningInformation))
                return true;
            else
            {
                MessageBox.Show(null, strWarningInformation+"\r\n\r\n", GlobalResources.Language.GetString("t_attention"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Both Save and Apply are enabled together; nothing here disables them again.
        /// </summary>
        private void EnableControls()
        {
            SaveButton.Enabled = ApplyButton.Enabled = true;
        }

        /// <summary>
        /// Sends at most one verification request per call. When nothing is licensed or active, the
        /// dictionary stays empty and no request is made.
        /// </summary>
        private void RequestPremiumVerification()
        {
            Dictionary<string, PremiumOptionType> hashesToDetect = new Dictionary<string, PremiumOptionType>();
            // Only non-trial licenses are checked, each keyed by its activation key. The premium
            // add-ons below are keyed by a hash derived from the server ID.
            foreach (LicenseOPR license in CurrentServer.PHPServerConfiguration.Licenses.Values)
                if(!license.Trial)
                    hashesToDetect.Add(license.ActivationKey, PremiumOptionType.OPR);

            // The CSP hash is included only while IsInitialized is true, a flag set by the CSP
            // branch of SetPremiumOptionStateDetailed.
            if (IsInitialized)
                hashesToDetect.Add(CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.CSP].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID), PremiumOptionType.CSP);
            if (NblActive)
                hashesToDetect.Add(CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.NBL].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID), PremiumOptionType.NBL);
            if (NglActive)
                hashesToDetect.Add(CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.NGL].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID), PremiumOptionType.NGL);
            // STR is skipped while its option reports a trial, just as trial licenses are skipped
            // above.
            if (StrActive && !CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.STR].IsTrial())
                hashesToDetect.Add(CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.STR].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID), PremiumOptionType.STR);

            if (hashesToDetect.Count > 0)
            {
                // Random.Next's upper bound is exclusive, so the index covers every entry. For
                // example, with three hashes, a result of 1 skips the first key and sends the
                // second.
                int random = new Random().Next(0, hashesToDetect.Count);
                int i = 0;
                // The loop only walks to the randomly chosen position; exactly one iteration
                // builds and sends the request, then breaks.
                foreach (string hash in hashesToDetect.Keys)
                {
                    if (random == i)
                    {
                        // A new connector is created for each request. The completion handler is
                        // attached before the asynchronous upload starts, so the result is never
                        // missed.
                        WebClient wc = Protocol.CreateConnector();
                        wc.UploadValuesCompleted += OnPremiumValuesUploaded;
                        NameValueCollection values = new NameValueCollection();
                        // Proxy settings for the current server are applied before the upload is
                        // issued.
                        ProxyFunctions.SetGlobalProxySettings(CurrentServer);
                        values.Add("hash", hash);
                        values.Add("version", new Version(Application.ProductVersion).Major.ToString());
                        values.Add("time", "TIME_VALUE");
                        values.Add("domains", "");
                        values.Add("curl", CurrentServer.HTTPUri.AbsoluteUri);
                        values.Add("serverid", CurrentServer.PHPServerConfiguration.ServerID);
                        // The option travels both as a numeric id and as the enum name, and the
                        // enum value is also the upload's user token, so the completion handler
                        // can tell which option the answer belongs to.
                        values.Add("option", PremiumOption.GetPremiumOptionId(hashesToDetect[hash]).ToString());
                        values.Add("type", (hashesToDetect[hash]).ToString());
                        // The relative path is resolved against the configured premium website
                        // base address; a path starting with "/" replaces any path in that base.
                        wc.UploadValuesAsync(new Uri(new Uri(Configuration.PremiumWebsiteInterface), "/_activation/check.php"), Conf.PostMethods.POST.ToString(), values, hashesToDetect[hash]);
                        break;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Rebuilds one add-on's entry from an activation key and updates its button. The old entry
        /// is removed first so the following Add does not hit an existing key. Each activate button
        /// is disabled and brought to the front regardless of trial status.
        /// </summary>
        private void ActivatePremiumOption(PremiumOptionType Option, string Key)
        {
            string previousPHPValue = string.Empty;
            // Only NGL uses the stored PHP value captured here, passing it to its new option
            // object.
            if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(Option))
            {
                previousPHPValue = CurrentServer.PHPServerConfiguration.PremiumOptions[Option].GetPHPValue();
                CurrentServer.PHPServerConfiguration.PremiumOptions.Remove(Option);
            }
            if (Option == PremiumOptionType.STR)
            {
                StrActivateButton.Enabled = false;
                CurrentServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.STR, new PremiumOptionSTR(Key, CurrentServer));
                // The remaining trial days decide between the countdown text and the plain
                // activate text. For example, 7 replaces #COUNT with "7"; 0 or less shows the
                // activate label.
                int trialRemainingDays = CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.STR].GetTrialRemainingDays();
                if (trialRemainingDays > 0)
                    StrActivateButton.Text = GlobalResources.Language.GetString("t_premium_calls_chat_initial").Replace("#COUNT",trialRemainingDays.ToString());
                else
                    StrActivateButton.Text = GlobalResources.Language.GetString("t_premium_calls_chat_activate");
                StrActivateButton.BringToFront();
            }
            else if (Option == PremiumOptionType.CSP)
            {
                CspActivateButton.Enabled = false;
                CurrentServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.CSP, new PremiumOptionCSP(Key, CurrentServer));
                int trialRemainingDays = CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.CSP].GetTrialRemainingDays();
                if (trialRemainingDays > 0)
                    CspActivateButton.Text = GlobalResources.Language.GetString("t_premium_csp_initial").Replace("#COUNT",trialRemainingDays.ToString());
                else
                {
                    // With no trial days left, the selected site's custom start pages are cleared
                    // and the default start page is shown again.
                    PhpConfig selectedSite = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected];
                    selectedSite.CustomStartpages.Clear();
                    selectedSite.ShowDefaultStartpage = true;
                    CspActivateButton.Text = GlobalResources.Language.GetString("t_premium_csp_activate");
                }
                // The settings panel counts as activated only while trial days remain.
                CspSettings.IsActivated = trialRemainingDays > 0;
                CspActivateButton.BringToFront();
            }
            else if (Option == PremiumOptionType.NBL)
            {
                NblActivateButton.Enabled = false;
                CurrentServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.NBL, new PremiumOptionNBL(Key, CurrentServer));
                int trialRemainingDays = CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.NBL].GetTrialRemainingDays();
                if (trialRemainingDays > 0)
                {
                    NblActive = true;
                    NblActivateButton.Text = GlobalResources.Language.GetString("t_premium_logo_initial").Replace("#COUNT",trialRemainingDays.ToString());
                }
                else
                {
                    NblActivateButton.Text = GlobalResources.Language.GetString("t_premium_logo_activate");
                    // With no trial left, the selected site's backlink index is reset to 0.
                    // NblActive is only ever set to true here, never cleared.
                    CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkIndex = 0;
                }
                NblSettings.IsActivated = trialRemainingDays > 0;
                NblActivateButton.BringToFront();
            }
            else if (Option == PremiumOptionType.NGL)
            {
                NglActivateButton.Enabled = false;
                // NGL is the only option built with the previous PHP value.
                CurrentServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.NGL, new PremiumOptionNGL(previousPHPValue, Key, CurrentServer));
                int trialRemainingDays = CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.NGL].GetTrialRemainingDays();
                if (trialRemainingDays > 0)
                {
                    NglSettings.IsActivated = true;
                    NglActive = true;
                    NglActivateButton.Text = GlobalResources.Language.GetString("t_premium_geo_initial").Replace("#COUNT", trialRemainingDays.ToString());
                    // The selected site's UseNGL follows the trial state, together with NglActive
                    // and the settings panel.
                    CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UseNGL = true;
                }
                else
                {
                    NglActivateButton.Text = GlobalResources.Language.GetString("t_premium_geo_activate");
                    NglSettings.IsActivated = false;
                    NglActive = false;
                    CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UseNGL = false;
                }
                NglActivateButton.BringToFront();
            }
        }

        /// <summary>
        /// Convenience overload with empty key and domains. For OPR, an empty key adds or removes
        /// nothing and only refreshes the license count and buttons.
        /// </summary>
        private void SetPremiumOptionState(PremiumOptionType option, bool state, int trialDaysRemaining)
        {
            SetPremiumOptionStateDetailed(option, state, trialDaysRemaining, string.Empty, string.Empty);
        }

        /// <summary>
        /// Sets one option's state directly from server data. For the add-ons, the existing entry
        /// is removed and, when state is true, re-created from the server ID. The activate and
        /// deactivate links are always toggled as opposites.
        /// </summary>
        private void SetPremiumOptionStateDetailed(PremiumOptionType option, bool state, int trialDaysRemaining, string key, string domains)
        {
            string previousPHPValue = string.Empty;
            if (option == PremiumOptionType.CSP)
            {
                if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(option))
                {
                    previousPHPValue = CurrentServer.PHPServerConfiguration.PremiumOptions[option].GetPHPValue();
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Remove(option);
                }
                if (state)
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Add(option, new PremiumOptionCSP(CurrentServer.PHPServerConfiguration.ServerID, option));
                CspSettings.IsActivated = state;
                CspActivateLink.Enabled = !state;
                CspDeactivateLink.Enabled = state;
                CspDeactivateLink.BringToFront();
                // IsInitialized mirrors the CSP state and controls whether
                // RequestPremiumVerification includes the CSP hash.
                IsInitialized = state;
            }
            else if (option == PremiumOptionType.NBL)
            {
                NblSettings.IsActivated = state;
                if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.NBL))
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Remove(PremiumOptionType.NBL);
                if (state)
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.NBL, new PremiumOptionNBL(CurrentServer.PHPServerConfiguration.ServerID, option));
                NblActivateLink.Enabled = !state;
                NblDeactivateLink.Enabled = state;
                NblDeactivateLink.BringToFront();
                NblActive = state;
            }
            else if (option == PremiumOptionType.NGL)
            {
                NglSettings.IsActivated = state;
                // On deactivation, the selected site's geo-tracking activation id is cleared
                // together with the option. If no NGL entry exists, the site's id is left
                // untouched.
                if (!state && CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.NGL))
                {
                    CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].GeoTrackingActivationId = string.Empty;
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Remove(PremiumOptionType.NGL);
                }
                else if (state)
                {
                    if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.NGL))
                    {
                        previousPHPValue = CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.NGL].GetPHPValue();
                        CurrentServer.PHPServerConfiguration.PremiumOptions.Remove(PremiumOptionType.NGL);
                    }
                    // When enabling, the previous PHP value is carried over and the hash is
                    // computed with count 1 and an empty domain string.
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Add(PremiumOptionType.NGL, new PremiumOptionNGL(previousPHPValue, PremiumOption.GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID, 1, PremiumOptionType.NGL, string.Empty)));
                }
                NglActivateLink.Enabled = !state;
                NglDeactivateLink.Enabled = state;
                NglDeactivateLink.BringToFront();
                NglActive = state;
            }
            else if (option == PremiumOptionType.STR)
            {
                StrSettings.IsActivated = state;
                if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(option))
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Remove(option);
                if (state)
                    CurrentServer.PHPServerConfiguration.PremiumOptions.Add(option, new PremiumOptionSTR(CurrentServer.PHPServerConfiguration.ServerID, option));
                StrActivateLink.Enabled = !state;
                StrDeactivateLink.Enabled = state;
                // Unlike the other add-ons, the STR deactivate link is brought to the front only
                // when enabling.
                if (state)
                    StrDeactivateLink.BringToFront();
                StrActive = state;
            }
            else if (option == PremiumOptionType.OPR)
            {
                // Re-enabling a key that is already licensed returns at once, so the count label
                // and buttons below are not refreshed for that call.
                if (CurrentServer.PHPServerConfiguration.Licenses.ContainsKey(key) && state)
                    return;

                if(!string.IsNullOrEmpty(key))
                {
                    if (state)
                    {
                        // Adding a real license removes at most one trial license. Breaking
                        // immediately after Remove is required, because the Values enumerator
                        // cannot continue after the dictionary has changed.
                        CurrentServer.PHPServerConfiguration.Licenses.Add(key, new LicenseOPR(key, domains, CurrentServer, trialDaysRemaining));

                        foreach (LicenseOPR Activators in CurrentServer.PHPServerConfiguration.Licenses.Values)
                            if (Activators.Trial)
                            {
                                CurrentServer.PHPServerConfiguration.Licenses.Remove(Activators.ActivationKey);
                                break;
                            }
                    }
                    else if (CurrentServer.PHPServerConfiguration.Licenses.ContainsKey(key))
                        CurrentServer.PHPServerConfiguration.Licenses.Remove(key);
                }

                // A negative count from GetLicenseCount is shown as "N/A." instead of a number.
                int count = CurrentServer.PHPServerConfiguration.GetLicenseCount();
                if (count >= 0)
                    LicenseCountLabel.Text = count.ToString();
                else
                    LicenseCountLabel.Text = "N/A.";
                
                // The trial button is hidden by default; it reappears only when the single
                // remaining license is a trial.
                TrialLicenseButton.Visible = TrialLicenseButton.Enabled = false;
                DeactivateLicenseButton.Visible = DeactivateLicenseButton.Enabled = CurrentServer.PHPServerConfiguration.Licenses.Count > 0;
                // With exactly one license and that license a trial, the deactivate button is
                // hidden. The label gets a trial suffix and the button shows a countdown while
                // days remain, otherwise the activate text.
                if (CurrentServer.PHPServerConfiguration.Licenses.Count == 1)
                {
                    foreach (LicenseOPR Activators in CurrentServer.PHPServerConfiguration.Licenses.Values)
                        if (Activators.Trial)
                        {
                            DeactivateLicenseButton.Visible = DeactivateLicenseButton.Enabled = false;
                            TrialLicenseButton.Visible = true;
                            if (Activators.TrialDaysRemaining > 0)
                            {
                                LicenseCountLabel.Text+=" "+GlobalResources.Language.GetString("t_trial")+" ";
                                TrialLicenseButton.Text = GlobalResources.Language.GetString("t_trial_license_initial").Replace("#COUNT", Activators.TrialDaysRemaining.ToString());
                            }
                            else
                                TrialLicenseButton.Text = GlobalResources.Language.GetString("t_trial_license_activate");
                        }
                }
            }
        }

        /// <summary>
        /// Builds and posts a deactivation request; OnPremiumUploadCompleted receives the option as
        /// the user token. For OPR, the key comes from a selection dialog, and cancelling or an
        /// empty selection returns before any request is sent.
        /// </summary>
        private void DeactivatePremiumOption(PremiumOptionType option)
        {
            WebClient wcPHP = Protocol.CreateConnector();
            wcPHP.UploadValuesCompleted += OnPremiumUploadCompleted;
            NameValueCollection values = new NameValueCollection();
            ProxyFunctions.SetGlobalProxySettings(CurrentServer);
            values.Add("deactivate", true.ToString());
            if (option == PremiumOptionType.OPR)
            {
                // The dialog returns the chosen license key through its Tag, which is read only
                // after an OK result.
                DeactivateLicenseSelect dls = new DeactivateLicenseSelect(CurrentServer.PHPServerConfiguration);
                if (dls.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dls.Tag.ToString()))
                    values.Add("key", dls.Tag.ToString());
                else
                    return;
            }
            else
                values.Add("serverid", CurrentServer.PHPServerConfiguration.PremiumOptions[option].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID));
            // UseNGL on the site configuration is turned off as soon as the request is sent,
            // before any server response arrives.
            if (option == PremiumOptionType.NGL)
                CurrentServer.PHPSiteConfiguration.UseNGL = false;
            // The wait cursor is set here; nothing in this method restores it.
            Cursor = Cursors.WaitCursor;
            values.Add("version", string.Empty);
            values.Add("curl", CurrentServer.HTTPUri.AbsoluteUri);
            // NameValueCollection.Add appends instead of replacing. For non-OPR options,
            // "serverid" therefore carries both the premium hash added above and the plain server
            // ID.
            values.Add("serverid", CurrentServer.PHPServerConfiguration.ServerID);
            values.Add("option",PremiumOption.GetPremiumOptionId(option).ToString());
            values.Add("type", option.ToString());
            // Posts to the activation page under the premium website base address. The request
            // includes the "deactivate" flag and an empty version.
            wcPHP.UploadValuesAsync(new Uri(new Uri(Configuration.PremiumWebsiteInterface), "/_activation/activate.php"), Conf.PostMethods.POST.ToString(), values, option);
        }
    }
}
