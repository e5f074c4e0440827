using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace RennoVo
{
    public partial class ServerConfiguration : BaseForm
    {
        private void OnPremiumUploadCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            Cursor = Cursors.Default;
            if (e.Error == null)
            {
                if (e.UserState != null)
                {
                    PremiumOptionType optionType = (PremiumOptionType)e.UserState;
                    string response = Encoding.UTF8.GetString(e.Result);
                    ServerResponseVendor vendor = new ServerResponseVendor(response);
                    if (vendor.GetPremiumValues(CurrentServer) == ExtractionResult.Successful)
                    {
                        ApplyButton.Enabled = true;
                        if (vendor.Trial)
                        {
                            if (optionType == PremiumOptionType.STR)
                                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UseSTR = true;
                            ActivatePremiumOption(optionType, vendor.OptionKey);
                            SaveServerSettings();
                            MessageBox.Show(null, GlobalResources.Language.GetString("message_license_trial").Replace("%day%", PremiumOption.TrialPeriod.ToString()), GlobalResources.Language.GetString("message_license_trial_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (vendor.TrialAttempt)
                        {
                            MessageBox.Show(null, GlobalResources.Language.GetString("message_license_trial_attempt"), GlobalResources.Language.GetString("message_license_trial_attempt_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (optionType == PremiumOptionType.EXT || vendor.OptionKey == PremiumOption.GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID, 1, optionType, ""))
                        {
                            if (vendor.Active)
                            {
                                if (optionType == PremiumOptionType.NGL)
                                    CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UseNGL = true;

                                SetPremiumOptionStateDetailed(optionType, true, vendor.Amount, vendor.OptionKey, vendor.Serial);
                                SaveServerSettings();

                                MessageBox.Show(null, GlobalResources.Language.GetString("message_license_valid"), GlobalResources.Language.GetString("message_license_valid_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (!string.IsNullOrEmpty(vendor.OptionKey))
                            {
                                SetPremiumOptionStateDetailed(optionType, false, vendor.Amount, vendor.OptionKey, vendor.Serial);
                                SaveServerSettings();
                                MessageBox.Show(null, GlobalResources.Language.GetString("message_license_expired"), GlobalResources.Language.GetString("message_license_expired_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(null, GlobalResources.Language.GetString("message_license_invalid"), GlobalResources.Language.GetString("message_license_invalid_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show(null, GlobalResources.Language.GetString("message_license_not_licensed"), GlobalResources.Language.GetString("message_license_not_licensed_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show(null, GlobalResources.Language.GetString("message_license_response_invalid"), GlobalResources.Language.GetString("message_license_response_invalid_title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show(null, e.Error.Message, GlobalResources.Language.GetString("message_no_connection"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        } 
        private void OnPremiumWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnPremiumOptionChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnHeaderSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnBackgroundSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSecuritySettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnCspSettingsClicked(object sender, EventArgs e)
        {
            if (CspSettings.ShowDialog(this) == DialogResult.OK) { ApplyButton.Enabled = true; }
        }
        private void OnActivatePremiumOption1(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.NBL, false);
        }
        private void OnActivatePremiumOption0(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.CSP, false);
        }
        private void OnActivatePremiumOption2(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.NGL, false);
        }
        private void OnDeactivatePremiumOption1(object sender, EventArgs e)
        {
            DeactivatePremiumOption(PremiumOptionType.NBL);
        }
        private void OnDeactivatePremiumOption0(object sender, EventArgs e)
        {
            DeactivatePremiumOption(PremiumOptionType.CSP);
        }
        private void OnDeactivatePremiumOption2(object sender, EventArgs e)
        {
            DeactivatePremiumOption(PremiumOptionType.NGL);
        }
        private void OnPremiumPurchaseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnPremiumBuyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnPremiumTrialLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnGeneralSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSkipWarningToggled(object sender, EventArgs e)
        {
            if (ConfirmDisable && !SkipWarningCheckBox.Checked && MessageBox.Show(null, GlobalResources.Language.GetString("message_archive"), GlobalResources.Language.GetString("message_archive_title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel) { SkipWarningCheckBox.Checked = true; }
            ApplyButton.Enabled = true;
        }
        private void OnShowQueueInfoCheckChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            SimultaneousChatsLabel.Enabled = SimultaneousChatsUpDown.Enabled = ShowQueueInfoCheckBox.Checked;
        }
        private void OnLoggingSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnFaqLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + "481");
        }
        private void OnChatInputsClicked(object sender, EventArgs e)
        {
             ChatInputs inputsDialog=new ChatInputs(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected],CurrentServer);
            inputsDialog.ShowDialog(this);
            if (inputsDialog.DialogResult == DialogResult.OK)
            {
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Inputs=inputsDialog.GetChatInputs();
                ApplyButton.Enabled=true;
            }
        }
        private void OnHtmlSettingsClicked(object sender, EventArgs e)
        {
            HTMLSettings htmlDialog=new HTMLSettings(CurrentServer);
            htmlDialog.ShowDialog(this);
            if(htmlDialog.DialogResult==DialogResult.OK)
            {
                CurrentServer=htmlDialog.SelectedServer;
                HeaderImagePath=htmlDialog.HeaderImageFile;
                BackgroundImagePath=htmlDialog.BackgroundImageFile;
                ApplyButton.Enabled=true;
            }
        }
        private void OnTranslationsClicked(object sender, EventArgs e)
        {
            TranslationsEditor translationsDialog=new TranslationsEditor(CurrentServer);
            translationsDialog.ShowDialog(this);
            if (translationsDialog.DialogResult == DialogResult.OK)
            {
                foreach (Translation t in translationsDialog.ModifiedTranslations.Values)
                {
                    if (CurrentServer.Translations.ContainsKey(t.IsoTwoLetter))
                        CurrentServer.Translations[t.IsoTwoLetter] = t;
                    else
                        CurrentServer.Translations.Add(t.IsoTwoLetter, t);
                }
                ApplyButton.Enabled = true;
            }
        }
        private void OnCacheSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnProxySettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnTimeoutSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnDeleteRatingsCheckChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            DeleteRatingsDaysUpDown.Enabled = DeleteRatingsCheckBox.Checked;
        }
        private void OnDeleteTicketsCheckChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            DeleteTicketsDaysUpDown.Enabled = DeleteTicketsCheckBox.Checked;
        }
        private void OnPortSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnHostSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnNblSettingsClicked(object sender, EventArgs e)
        {
            if (NblSettings.ShowDialog(this) == DialogResult.OK) { ApplyButton.Enabled = true; }
        }
        private void OnEncryptionSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnAuthSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnNglSettingsClicked(object sender, EventArgs e)
        {
            if (NglSettings.ShowDialog(this) == DialogResult.OK) { ApplyButton.Enabled = true; }
        }
        private void OnPlaceholderClicked(object sender, EventArgs e)
        {
        }
        private void OnSignatureSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSupportWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite("http://links.example/jumpcaptcha");
        }
        private void OnLanguageSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSmtpSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSenderSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnReplySettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnFooterSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnTranslationApiKeyCheckChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            TranslationApiKeyLabel.Enabled = TranslationApiKeyTextBox.Enabled = TranslationApiKeyCheckBox.Checked;
        }
        private void OnTemplateSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSubjectPlaceholdersLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new EmailSubjectPlaceholders().ShowDialog(this);
        }
        private void OnCertificateSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnLogRetentionSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnCompressionSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnCacheLimitSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnActivatePremiumOption3(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.STR, false);
        }
        private void OnPremiumWebsiteClicked(object sender, EventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnPremiumUpgradeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnStrPremiumClicked(object sender, EventArgs e)
        {
            PremiumSettingsSTR strDialog = new PremiumSettingsSTR(CurrentServer.PHPServerConfiguration,CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected]);
            if (strDialog.ShowDialog(this) == DialogResult.OK) { ApplyButton.Enabled = true; }
        }
        private void OnActivateTrialOption3(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.STR, true);
        }
        private void OnDeactivatePremiumOption3(object sender, EventArgs e)
        {
            DeactivatePremiumOption(PremiumOptionType.STR);
        }
        private void OnCheckInputSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnRedirectSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnSimpleSaveEnabled(object sender)
        {
            ApplyButton.Enabled = true;
        }
        private void OnBannerSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnActivatePremiumOption4(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.EXT, false);
        }
        private void OnDeactivatePremiumOption4(object sender, EventArgs e)
        {
            DeactivatePremiumOption(PremiumOptionType.EXT);
        }
        private void OnPremiumLinkOpened(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.PremiumWebsite);
        }
        private void OnActivateTrialOption0(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.CSP, true);
        }
        private void OnActivateTrialOption2(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.NGL, true);
        }
        private void OnActivateTrialOption1(object sender, EventArgs e)
        {
            ActivatePremiumOption(PremiumOptionType.NBL, true);
        }
        private void OnIntegrationSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnWorkflowSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnWaitingMessageCheckChanged(object sender, EventArgs e)
        {
            WaitingMessageUpDown.Enabled = WaitingMessageCheckBox.Checked;
            ApplyButton.Enabled = true;
        }
        private void OnThrottleSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnHelpLinkClicked(object sender, EventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + 479);
        }
        private void OnDocumentationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + 478);
        }
        private void OnCacheTtlSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnDebugSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnGuideLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + 476);
        }
        private void OnVerboseSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
        private void OnRetentionSettingChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }
    }
}
