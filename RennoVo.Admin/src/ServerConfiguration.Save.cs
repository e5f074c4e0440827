/*
 * Copies the values shown in the server configuration window into the currently selected site of
 * CurrentServer.PHPServerConfiguration, then sends the whole configuration through
 * Protocol.SetServerConfig. ServerID and ServerType go to the server-wide configuration instead of
 * the site. Along the way some values are derived rather than copied: the extension list is joined
 * into one string, day counts become seconds, timeouts come from poll frequencies, and the host is
 * trimmed and lower-cased. List-valued settings and the Invitation are rebuilt from scratch on
 * each save. The result is true only when the server call succeeds; any exception stops the copy
 * where it occurs and yields false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Native.Loader;
namespace RennoVo
{
	public partial class ServerConfiguration : BaseForm
    {
        /// <summary>
        /// NoInlining keeps SaveServerSettings a call of its own rather than merged into its
        /// callers. The method returns true only after Protocol.SetServerConfig succeeds. Values
        /// assigned before a failure or exception stay on the site configuration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveServerSettings()
        {
            string blockedExtensions;
            int i;
            CommercialChatTicketPaymentProvider provider;
            try
            {
                // Starting from an empty string means a list box with no extensions saves an empty
                // BlockedExtensions.
                blockedExtensions = string.Empty;
                // Joins the extension entries with the string S read through NativeLoader, placed
                // only between entries. For example, the items "exe" and "bat" give "exe" + S +
                // "bat": the last index gets string.Empty, so there is no trailing S.
                for (i = 0; i < ExtensionList.Items.Count; i++) blockedExtensions += ExtensionList.Items[i].ToString() + (i < ExtensionList.Items.Count - 1 ? NativeLoader.ReadEncryptedString(35490) : string.Empty);
                // ServerID and ServerType (set further down) belong to the server-wide configuration.
                // Every other value goes to the site currently selected.
                CurrentServer.PHPServerConfiguration.ServerID = ServerIdTextBox.Text;
                // A null SelectedItem throws here and lands in the catch, so nothing after this
                // line is saved. The ISO code is lower-cased, so "DE" is stored as "de".
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DefaultLanguage = ((Language)LanguageComboBox.SelectedItem).IsoTwoLetter.ToLowerInvariant();
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BlockedExtensions = blockedExtensions;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].HideInactive = HideInactiveCheckBox.Checked;
                // Convert.ToInt32 parses the up-down's Text, not its Value; text that does not
                // parse throws a FormatException and ends the save through the catch.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyTracking = Convert.ToInt32(TrackingPollFrequencyUpDown.Text);
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyClients = Convert.ToInt32(ClientPollFrequencyUpDown.Text);
				// The client timeout is derived from the poll frequency, so it must come after
				// PollFrequencyClients is assigned. The extended timeout below may multiply it
				// afterwards, so it must not be recalculated after that.
				CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TimeoutClients = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CalculateTimeout(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyClients, false);
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UseOnlyDefaultLanguage = OnlyDefaultLanguageCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PHPIPServerParam = pHPIpServerParameterBox.Text;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].InactivityTime = (int)InactivityTimeUpDown.Value;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].StatisticMode = statisticMode.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].VisitorMonitoringActive = VisitorMonitoringCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CloseTicketsOnReply = CloseTicketsOnReplyCheckBox.Checked;
                // Both commercial-chat lists are replaced with new lists and refilled from the
                // list boxes, so entries removed in the window do not survive the save.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatTypes = new List<CommercialChatTicketType>();
                foreach (CommercialChatTicketType ticketType in TicketListBox.Items) CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatTypes.Add(ticketType);
				CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatProviders = new List<CommercialChatTicketPaymentProvider>();
                foreach (CommercialChatTicketPaymentProvider paymentProvider in PaymentProviderListBox.Items) CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatProviders.Add(paymentProvider);
                // The site's own payment page (a provider entry of type None) is added only when a
                // URL is entered and OwnPaymentPageRadio is selected, after the list box's providers.
                if (!string.IsNullOrEmpty(OwnPaymentPageUrlTextBox.Text) && OwnPaymentPageRadio.Checked)
                {
                    // The site's own payment page is stored as a provider whose Provider is None,
                    // with only its URL set.
                    provider = new CommercialChatTicketPaymentProvider();
                    provider.Provider = PaymentProvider.None;
                    // new Uri throws on text that is not an absolute URI; the catch then returns
                    // false and the settings below are left unchanged.
                    provider.URL = new Uri(OwnPaymentPageUrlTextBox.Text);
                    CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatProviders.Add(provider);
                }
                // Extended timeout scales the client timeout already computed by CalculateTimeout.
                // For example, a computed 30 with a multiplier of 3 becomes 90. The tracking
                // timeout further down is not scaled.
                if (ExtendedTimeoutRadioButton.Checked) CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TimeoutClients *= (int)PhpConfig.TimeoutMultiplier;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].RatingDropDownTime = (int)RatingDropDownTimeUpDown.Value;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SellChatTicketsThroughRennoVo = SellThroughRennoVoRadio.Checked;
                // Only index 0 of the domain mode box means blacklist; every other index stores
                // false.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BlacklistDomains = DomainModeComboBox.SelectedIndex == 0;

                // Every occurrence of the NativeLoader string is removed from the domains text
                // before it is stored.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Domains = txbDomains.Text.Replace(NativeLoader.ReadEncryptedString(35496), "");
                // The tracking timeout is derived from the tracking poll frequency assigned above,
                // with the second argument true. The client timeout passes false.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TimeoutTrack = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CalculateTimeout(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].PollFrequencyTracking, true);
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].WebcamUploadAllowed = WebcamUploadCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierLogo = HeaderImagePath;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierHeader = BackgroundImagePath;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].MaxQueueWaitingTime = Convert.ToInt32(MaxQueueWaitingTimeUpDown.Value);
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Deactivated = cbxDeactivated.Checked;
                // When the checkbox is off, an empty string is stored; otherwise the text is
                // trimmed of surrounding whitespace.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyChatTranscript = UseCustomHostCheckBox.Checked ? HostTextBox.Text.Trim() : string.Empty;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessage = EnableProfileCheckBox.Checked ? ProfileTextBox.Text.Trim() : string.Empty;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SendChatTranscript = SendChatTranscriptCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessageToGroup = cbCopyOfflineGroup.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CopyOfflineMessageToSender = cbCopyOffUser.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UserEmailAsSender = cbxUseUserMailAsSender.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].AutoFilter = AutoFilterCheckBox.Checked;
                // DatabaseValidated is set to true on every save, before the server call, whatever
                // the call's outcome.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseValidated = true;
                // The database connection fields are taken from the embedded sqlControl's
                // DatabaseProperties rather than from this form's own controls.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseHost = sqlControl.DatabaseProperties.Host;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseCompression = sqlControl.DatabaseProperties.Compression;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseName = sqlControl.DatabaseProperties.DatabaseName;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabasePassword = sqlControl.DatabaseProperties.Password;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabasePrefix = sqlControl.DatabaseProperties.Prefix;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DatabaseUser = sqlControl.DatabaseProperties.User;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteChats = DeleteChatsCheckBox.Checked;
                // Retention periods are entered in days and stored in seconds (86400 per day). For
                // example, 30 days gives 2,592,000; this applies equally to the bot-chat, rating
                // and ticket periods below.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteChatsTime = Convert.ToInt32(DeleteChatsDaysUpDown.Value) * 86400;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteBotChats = DeleteBotChatsCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteBotChatsTime = Convert.ToInt32(DeleteBotChatsDaysUpDown.Value) * 86400;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeactivateTicketsForBotChats = DeactivateBotTicketsCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteRatings = DeleteRatingsCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteRatingsTime = Convert.ToInt32(DeleteRatingsDaysUpDown.Value) * 86400;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteTickets = DeleteTicketsCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].DeleteTicketMessagesTime = Convert.ToInt32(DeleteTicketsDaysUpDown.Value) * 86400;
                // Expert mode selects CallDistribution.All; otherwise LoadBalancedRandom is
                // stored.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CallDistribution = checkBoxExpertMode.Checked ? CallDistribution.All : CallDistribution.LoadBalancedRandom;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SaveLastOperator = cbxLA.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OpenOfflineMessagesAsPopup = OfflineMessagePopupCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OfflineMessageTarget = OfflineMessageTargetTextBox.Text;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OfflineMessageHandler = HttpOfflineHandlerRadioButton.Checked ? OfflineMessageHandler.HTTP : OfflineMessageHandler.Internal;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OfflineChatMessagesGroups = OfflineChatGroupsCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].RespectDNT = RespectDntCheckBox.Checked;
                // The combo box index is turned into the enum by its numeric value, so the box's
                // item order must match TicketEmailForwarding's numbering. The same holds for
                // DataClearanceComboBox and ServerTypeComboBox below.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TicketEmailForwarding = (TicketEmailForwarding)Enum.Parse(typeof(TicketEmailForwarding), ProfileComboBox.SelectedIndex.ToString());
                // The access id comes from the URL box's Tag, not its Text. A null Tag throws here
                // and ends the save through the catch.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CronJobAccessId = CronJobAccessCheckBox.Checked ? CronJobUrlTextBox.Tag.ToString() : string.Empty;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CronJobSystem = CronJobSystemCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].MaskIP = SkipWarningCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ChatTranscriptBOTS = BotTranscriptCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ChatTranscriptToOperator = cbChatTransToOperator.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ChatTranscriptToGroup = cbChatTransToGroup.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SimultaneousChats = Convert.ToInt32(SimultaneousChatsUpDown.Value);
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkIndex = _useBacklinks ? 2 : 0;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].HideVisitorsWithJavascriptDeactivated = HideNoJavascriptCheckBox.Checked;
                // Index 0 stores an empty timezone. Any other entry is cut at the first occurrence
                // of the NativeLoader separator, and only the part before it is kept.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Timezone = TimezoneComboBox.SelectedIndex != 0 ? TimezoneComboBox.SelectedItem.ToString().Split(new string[] { NativeLoader.ReadEncryptedString(35502) }, StringSplitOptions.None).GetValue(0).ToString() : string.Empty;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CookieLifetime = (int)numCookieLifetime.Value;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].RequireHTTPS = RequireHttpsCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].CarrierInvitationLogo = ImageUrlTextBox.Text;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatsShowVAT = ShowVatCheckBox.Checked;
				CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ComChatsVAT = (int)VatUpDown.Value;
                // When the checkbox is off, -1 is stored instead of a waiting time.
                if (WaitingMessageCheckBox.Checked) CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ShowWaitingMessage = Convert.ToInt32(WaitingMessageUpDown.Value.ToString());
                else CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ShowWaitingMessage = -1;
				while (HostNameTextBox.Text.Length > 0 && HostNameTextBox.Text.StartsWith(NativeLoader.ReadEncryptedString(35516))) HostNameTextBox.Text = HostNameTextBox.Text.Substring(1, HostNameTextBox.Text.Length - 1).Replace(NativeLoader.ReadEncryptedString(35510), "");
                while (HostNameTextBox.Text.Length > 0 && HostNameTextBox.Text.EndsWith(NativeLoader.ReadEncryptedString(35528))) HostNameTextBox.Text = HostNameTextBox.Text.Substring(0, HostNameTextBox.Text.Length - 1).Replace(NativeLoader.ReadEncryptedString(35522), "");
				// The host is stored lower-cased after trimming, so "Example.COM" becomes
				// "example.com".
				CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Host = HostNameTextBox.Text.ToLowerInvariant();
                // When _useBacklinks is false, BacklinkTitle and BacklinkUrl keep whatever values
                // they already had.
                if (_useBacklinks)
                {
                    if(NblSettings.LinkVisible)
                    {
                        CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkTitle = NblSettings.Title;
                        CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkUrl = NblSettings.URL;
                    }
                    else CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkTitle = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].BacklinkUrl = string.Empty;
                }
				// A new Invitation replaces the old one, so any Invitation property not set below
				// falls back to the new object's initial value.
				CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation = new Invitation();
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.StyleId = InvitationSettings.Style;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.DisplayPosition = InvitationSettings.Position;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Margin = InvitationSettings.OverlayMargin;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.SlideSpeed = InvitationSettings.SlideSpeed;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Effect = InvitationSettings.SelectedOverlayEffect;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.CloseOnClick = InvitationSettings.CloseOnClick.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Shadow = InvitationSettings.Shadow;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.ShadowBlur = InvitationSettings.ShadowBlur;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.ShadowPosition = InvitationSettings.ShadowPosition;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.ShadowColor = InvitationSettings.ShadowColor;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.Background = InvitationSettings.Background;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.BackgroundColor = InvitationSettings.BackgroundColor;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].Invitation.BackgroundOpacity = (double)InvitationSettings.BackgroundOpacity.Value;
                // The enum is parsed from the index number, so the combo box's order must match
                // ServerType's values.
                CurrentServer.PHPServerConfiguration.ServerType = (ServerType)Enum.Parse(typeof(ServerType), ServerTypeComboBox.SelectedIndex.ToString());
                // A key is kept only when its checkbox is on and it has at least two characters; a
                // one-character key is saved as empty.
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].TranslationAPIKey = TranslationApiKeyCheckBox.Checked && TranslationApiKeyTextBox.Text.Length > 1 ? TranslationApiKeyTextBox.Text : string.Empty;

                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].UserCanRefuseEditEmailInChat = RefuseEmailEditCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].ShowQueueInfo = ShowQueueInfoCheckBox.Checked;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].AutoDataClearanceType = (AutoDataClearance)Enum.Parse(typeof(AutoDataClearance), DataClearanceComboBox.SelectedIndex.ToString());
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterActive = spamFilterCheck.Checked;
				CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OutgoingServers = new List<EmailOutgoingServer>();
                foreach(EmailOutgoingServer server in OutgoingServerListBox.Items) CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OutgoingServers.Add(server);
                // SetDefault is given the outgoing list only after it is fully refilled from the
                // list box.
                EmailOutgoingServer.SetDefault(CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].OutgoingServers);
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].IncomingServers = new List<EmailIncomingServer>();
                foreach (EmailIncomingServer server in IncomingServerListBox.Items) CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].IncomingServers.Add(server);
				// The call comes last so the configuration sent holds every value assigned above.
				// The fourth argument is true only when the site is not marked deactivated.
				if (Protocol.SetServerConfig(ServerLoginName, ServerLoginPassword, CurrentServer, !cbxDeactivated.Checked, this, CurrentServer.LastSiteSelected))
                {
                    // On success, _configurationSaved is set and Apply is disabled until something
                    // changes again.
                    _configurationSaved = true;
                    ApplyButton.Enabled = false;
                    return true;
                }
                else
                {
                    // On failure, Apply stays enabled so the user can retry without editing.
                    ApplyButton.Enabled = true;
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Every exception, including parse, cast and URI errors from the copy above, is
                // reported here and the method returns false.
                ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, NativeLoader.ReadEncryptedString(35534));
                return false;
            }
        }
    }
}
