using System;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RennoVo
{
    public partial class ServerConfiguration : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PopulateSiteSettings()
        {
            // Each try block is separate, so a failure in one group of settings leaves the later
            // groups still filled in. Within a block, the first failure skips the rest of that
            // block silently.
            try
            {
                // An empty or null BlockedExtensions leaves the list untouched instead of clearing
                // it. Entries are separated by ';', and empty entries from doubled or trailing
                // separators are dropped.
                if (!string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BlockedExtensions))
                {
                    string[] extensions = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BlockedExtensions.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // BeginUpdate/EndUpdate stop the list from redrawing on every Add. If Add
                    // throws, the catch below skips EndUpdate.
                    ExtensionList.BeginUpdate();
                    ExtensionList.Items.Clear();
                    foreach (string extension in extensions)
                        ExtensionList.Items.Add(extension);
                    ExtensionList.EndUpdate();
                }

                int defaultLanguageSelected = -1;
                int englishLanguageSelected = 0;
                foreach (Language language in ApplicationBaseClass.Languages.Values)
                {
                    // Items are appended without clearing the combo box first, so calling this
                    // method twice lists each language twice.
                    LanguageComboBox.Items.Add(language);
                    // Language codes are compared case-insensitively. An unmatched code falls back
                    // to English, and if there is no English entry either, to the first item
                    // (index 0).
                    if (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DefaultLanguage.ToLowerInvariant() == language.IsoTwoLetter.ToLowerInvariant())
                        defaultLanguageSelected = LanguageComboBox.Items.Count - 1;
                    if (language.IsoTwoLetter.ToLowerInvariant() == "en")
                        englishLanguageSelected = LanguageComboBox.Items.Count - 1;
                }
                if (defaultLanguageSelected > -1)
                    LanguageComboBox.SelectedIndex = defaultLanguageSelected;
                else
                    LanguageComboBox.SelectedIndex = englishLanguageSelected;
            }
            catch
            {
            }

            try
            {
                // The style list must be set before the saved StyleId is applied below.
                InvitationSettings.SetStyles(new string[] { "redbar.png", "greenbar.png", "yellowbar.png", "loadbardisk.gif", "bluevolume.gif", "loadbar.gif" });
                // The site counts as deactivated when either the site itself or the whole server
                // is deactivated, so the box can be ticked even when the site flag is false.
                cbxDeactivated.Checked = (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Deactivated == true || CurrentServer.PHPServerConfiguration.Deactivated == true);
                WebcamUploadCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].WebcamUploadAllowed;
                HideInactiveCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].HideInactive;
                // The "default timeout" box is ticked only when the stored client timeout equals
                // the value derived from the client poll frequency times TimeoutMultiplier. Any
                // other stored timeout counts as custom and leaves the box unticked.
                ExtendedTimeoutRadioButton.Checked = (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TimeoutClients == (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CalculateTimeout(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyClients, false) * PhpConfig.TimeoutMultiplier));
                DataClearanceComboBox.SelectedIndex = (int)CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].AutoDataClearanceType;
                ShowVatCheckBox.Checked =  CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatsShowVAT;
                VatUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatsVAT;

                foreach (CommercialChatTicketType type in CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatTypes)
                {
                    TicketListBox.Items.Add(type);
                }
                foreach (CommercialChatTicketPaymentProvider pay in CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatProviders)
                {
                    // A provider entry of type None carries no payment provider; only its URL is
                    // used, as the credential URL. Every other entry is listed as a real provider.
                    if (pay.Provider == PaymentProvider.None)
                        OwnPaymentPageUrlTextBox.Text = pay.URL.AbsoluteUri;
                    else
                        PaymentProviderListBox.Items.Add(pay);
                }
            }
            catch
            {
            }

            try
            {
                DeleteBotChatsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteBotChats;
                DeleteChatsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteChats;
                // Stored cleanup periods are in seconds; dividing by 86400 shows whole days.
                // Integer division drops the remainder, so 129600 seconds (1.5 days) shows as 1.
                DeleteBotChatsDaysUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteBotChatsTime / 86400;
                DeleteChatsDaysUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteChatsTime / 86400;
                DeleteRatingsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteRatings;
                DeleteRatingsDaysUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteRatingsTime / 86400;
                DeleteTicketsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteTickets;
                DeleteTicketsDaysUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteTicketMessagesTime / 86400;
                InactivityTimeUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].InactivityTime;
                statisticMode.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].StatisticMode;
                VisitorMonitoringCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].VisitorMonitoringActive;
                OfflineMessageTargetTextBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OfflineMessageTarget;

                HttpOfflineHandlerRadioButton.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OfflineMessageHandler == OfflineMessageHandler.HTTP;
                ServerTypeComboBox.SelectedIndex = (int)CurrentServer.PHPServerConfiguration.ServerType;
            }
            catch
            {
            }



            //images
            try
            {
                // Load fetches the image synchronously. A bad path or URL throws before the text
                // box is set, so that text box stays empty too.
                if (!string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierInvitationLogo))
                {
                    PreviewPictureBox.Load(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierInvitationLogo);
                    ImageUrlTextBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierInvitationLogo;
                }
            }
            catch(Exception) { }

            // The code from here down to the next try block has no catch, so any exception
            // propagates out of this method and the rest of the form stays unfilled.
            SendChatTranscriptCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SendChatTranscript;
            // The copy options are ticked whenever a target address is stored; the text boxes get
            // the raw value, which may be null.
            UseCustomHostCheckBox.Checked = !string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyChatTranscript);
            EnableProfileCheckBox.Checked = !string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessage);
            HostTextBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyChatTranscript;
            ProfileTextBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessage;
            cbCopyOfflineGroup.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessageToGroup;
            cbCopyOffUser.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessageToSender;
            // The enum value maps straight onto a combo box index, so the item order must match
            // the enum order. The same applies to DataClearanceComboBox and ServerTypeComboBox.
            ProfileComboBox.SelectedIndex = (int)CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TicketEmailForwarding;
            cbxUseUserMailAsSender.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UserEmailAsSender;
            AutoFilterCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].AutoFilter;
            checkBoxExpertMode.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CallDistribution == CallDistribution.All;
            cbxLA.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SaveLastOperator;
            TrackingPollFrequencyUpDown.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyTracking.ToString();
            ClientPollFrequencyUpDown.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyClients.ToString();
            ServerIdTextBox.Text = CurrentServer.PHPServerConfiguration.ServerID;
            OfflineChatGroupsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OfflineChatMessagesGroups;
            MaxQueueWaitingTimeUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].MaxQueueWaitingTime;


            // A stored value of zero or less leaves the control at its designer default instead of
            // setting it to zero.
            if (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SimultaneousChats > 0)
                SimultaneousChatsUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SimultaneousChats;

            // Index 0 means the domain list is a blacklist and index 1 means it is a whitelist.
            DomainModeComboBox.SelectedIndex = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BlacklistDomains ? 0 : 1;
            txbDomains.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Domains;

            HostNameTextBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Host.ToLowerInvariant();


            // A key of one character or less counts as no key at all, so the box is unticked and
            // the text is cleared. A null key throws here.
            TranslationApiKeyCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TranslationAPIKey.Length > 1;
            TranslationApiKeyTextBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TranslationAPIKey.Length > 1 ?
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TranslationAPIKey : string.Empty;


            RespectDntCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].RespectDNT;

            RefuseEmailEditCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UserCanRefuseEditEmailInChat;

            SkipWarningCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].MaskIP;
            RequireHttpsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].RequireHTTPS;

            // Picks the first time zone entry that starts with the stored zone, and otherwise
            // keeps the first entry. An empty stored zone matches the first item.
            int index = 0;
            TimezoneComboBox.SelectedIndex = 0;
            foreach (string timecode in TimezoneComboBox.Items)
            {
                if (timecode.StartsWith(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Timezone))
                {
                    TimezoneComboBox.SelectedIndex = index;
                    break;
                }
                index++;
            }


            // Zero or a negative value means the waiting message is off. In that case the checkbox
            // and number are left as they are, not reset.
            if (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ShowWaitingMessage > 0)
            {
                WaitingMessageCheckBox.Checked = true;
                WaitingMessageUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ShowWaitingMessage;
            }
            foreach (EmailOutgoingServer t in CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OutgoingServers)
                OutgoingServerListBox.Items.Add(t);
            foreach (EmailIncomingServer serv in CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].IncomingServers)
                IncomingServerListBox.Items.Add(serv);

            try
            {
                CloseTicketsOnReplyCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CloseTicketsOnReply;

                // The site's own payment page is chosen when it has one; a fresh site has chosen neither.
                SellThroughRennoVoRadio.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SellChatTicketsThroughRennoVo;
                OwnPaymentPageRadio.Checked = !CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SellChatTicketsThroughRennoVo && !string.IsNullOrEmpty(OwnPaymentPageUrlTextBox.Text);

                DeactivateBotTicketsCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeactivateTicketsForBotChats;

                cbChatTransToGroup.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ChatTranscriptToGroup;
                cbChatTransToOperator.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ChatTranscriptToOperator;
                BotTranscriptCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ChatTranscriptBOTS;

                ShowQueueInfoCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ShowQueueInfo;

                OnlyDefaultLanguageCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UseOnlyDefaultLanguage;
                OfflineMessagePopupCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OpenOfflineMessagesAsPopup;
                pHPIpServerParameterBox.Text = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PHPIPServerParam;

                HideNoJavascriptCheckBox.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].HideVisitorsWithJavascriptDeactivated;

                numCookieLifetime.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CookieLifetime;

                // An empty CronJobAccessId gets a fresh 10-character uppercase hex id in the Tag,
                // so the link below always shows a usable secret. The stored value stays empty
                // until saved, which is why the checkbox further down tests the stored id and not
                // the Tag.
                CronJobUrlTextBox.Tag = !string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CronJobAccessId) ? CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CronJobAccessId : Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
                // GetServerResponseURI is expected to end in a slash; the cron path is appended to
                // it directly.
                CronJobUrlTextBox.Text = CurrentServer.GetServerResponseURI().AbsoluteUri + "cron/cron.php?secret=" + CronJobUrlTextBox.Tag.ToString();
                CronJobAccessCheckBox.Checked = !string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CronJobAccessId);
                CronJobSystemCheckBox.Checked = (CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CronJobSystem);
                spamFilterCheck.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterActive;

                // Header and background paths are assigned crosswise: the logo goes to
                // HeaderImagePath and the header goes to BackgroundImagePath.
                RatingDropDownTimeUpDown.Value = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].RatingDropDownTime;
                HeaderImagePath = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierLogo;
                BackgroundImagePath = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierHeader;

                InvitationSettings.SelectedOverlayEffect = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Effect;
                InvitationSettings.SlideSpeed = Convert.ToInt32(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.SlideSpeed);
                InvitationSettings.Style = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.StyleId;
                InvitationSettings.OverlayMargin = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Margin;
                InvitationSettings.CloseOnClick.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.CloseOnClick;
                InvitationSettings.ShadowColor = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.ShadowColor;
                InvitationSettings.Shadow = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Shadow;
                InvitationSettings.ShadowPosition = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.ShadowPosition;
                InvitationSettings.ShadowBlur = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.ShadowBlur;
                InvitationSettings.Position = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.DisplayPosition;
                InvitationSettings.Background = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Background;
                InvitationSettings.BackgroundColor = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.BackgroundColor;
                InvitationSettings.BackgroundOpacity.Value = (decimal)CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.BackgroundOpacity;
            }
            catch
            {
            }

            // For each premium option, a trial is activated with a hash tied to this ServerID, a
            // licence that is not a trial is shown as enabled, and a missing licence is shown as
            // disabled.
            if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.Voice))
            {
                if (CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Voice].IsTrial())
                {
                    ActivatePremiumOption(PremiumOptionType.Voice, CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Voice].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID));
                }
                else
                    SetPremiumOptionState(PremiumOptionType.Voice, true, 1);
            }
            else
                SetPremiumOptionState(PremiumOptionType.Voice, false, 1);
            // Proactive is always shown as enabled, whatever licences are stored.
            SetPremiumOptionState(PremiumOptionType.Proactive, true, 1);
            if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.Multibranding))
            {
                if (CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Multibranding].IsTrial())
                {
                    ActivatePremiumOption(PremiumOptionType.Multibranding, CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Multibranding].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID));
                }
                else
                    SetPremiumOptionState(PremiumOptionType.Multibranding, true, 1);
            }
            else
                SetPremiumOptionState(PremiumOptionType.Multibranding, false, 1);

            CspSettings.Server = CurrentServer;

            // The backlink fields are loaded only when a Branding licence exists; otherwise
            // NblSettings keeps its previous values.
            if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.Branding))
            {
                NblSettings.LinkVisible = !string.IsNullOrEmpty(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkTitle);
                NblSettings.URL = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkUrl;
                NblSettings.Title = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkTitle;

                if (CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Branding].IsTrial())
                {
                    ActivatePremiumOption(PremiumOptionType.Branding, CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Branding].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID));
                }
                else
                    SetPremiumOptionState(PremiumOptionType.Branding, true, 1);
            }
            else
                SetPremiumOptionState(PremiumOptionType.Branding, false, 1);
            NglSettings.Server = CurrentServer;

            if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.Integration))
            {
                if (CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Integration].IsTrial())
                {
                    ActivatePremiumOption(PremiumOptionType.Integration, CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Integration].GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID));
                }
                else
                {
                    // An Integration licence that is neither a trial nor active makes no state
                    // call, so the option keeps whatever state it already had.
                    if (CurrentServer.PHPServerConfiguration.PremiumOptions[PremiumOptionType.Integration].IsActive())
                        SetPremiumOptionState(PremiumOptionType.Integration, true, 1);
                }
            }
            else
                SetPremiumOptionState(PremiumOptionType.Integration, false, 1);



            // Runs after every premium option has its local state set.
            RequestPremiumVerification();

            // All connection fields, including the Validated flag, are copied before RefreshData,
            // so the sqlControl reloads using this site's database and not the previous one.
            sqlControl.DatabaseProperties.Host = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseHost;
            sqlControl.DatabaseProperties.Compression = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseCompression;
            sqlControl.DatabaseProperties.User = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseUser;
            sqlControl.DatabaseProperties.Password = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabasePassword;
            sqlControl.DatabaseProperties.Prefix = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabasePrefix;
            sqlControl.DatabaseProperties.DatabaseName = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseName;
            sqlControl.DatabaseProperties.Validated = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseValidated;
            sqlControl.RefreshData();
        }
    }
}
