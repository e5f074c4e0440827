using System;
using System.Net;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RennoVo
{
	public partial class ServerConfiguration : BaseForm
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ActivatePremiumOption(PremiumOptionType o,bool v)
		{
            if (MessageBox.Show(this, GlobalResources.Language.GetString("message.downloadnotallowed"), GlobalResources.Language.GetString("message.licensenotavailable"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;

            PremiumActivate dlg = new PremiumActivate();
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				if (PremiumOption.IsMasterKey(dlg.Serial, o))
				{
                    int allowedNumber = (o == PremiumOptionType.SAAS ? -1 : 1);
                    SetPremiumOptionStateDetailed(o, true, allowedNumber, PremiumOption.GetPremiumHash(CurrentServer.PHPServerConfiguration.ServerID, allowedNumber, o, dlg.Serial), dlg.Serial);
					SaveServerSettings();
				}
				else
				{
                    this.Cursor = Cursors.WaitCursor;
                    WebClient c = Protocol.CreateConnector();
                    c.UploadValuesCompleted += new UploadValuesCompletedEventHandler(OnPremiumUploadCompleted);
					NameValueCollection coll = new NameValueCollection();
					ProxyFunctions.SetGlobalProxySettings(CurrentServer);
					coll.Add(Conf.PostExtension, CurrentServer.PHPServerConfiguration.ServerID);
                    coll.Add(Conf.PostServerUri, CurrentServer.HTTPUri.AbsoluteUri);
                    coll.Add(Conf.PostVersion, new System.Version(Application.ProductVersion).Major.ToString());
                    coll.Add(Conf.PostOptionId, PremiumOption.GetPremiumOptionId(o).ToString());
                    coll.Add(Conf.PostOption, o.ToString());
                    coll.Add(Conf.PostDownload, String.Empty);
                    if (!dlg.IsTrial)
                    {
                        coll.Add(Conf.PostOverwrite, true.ToString());
                        coll.Add(Conf.PostSerialKey, dlg.Serial);
                    }
                    else
                    {
                        coll.Add(Conf.PostActivatePremiumTrial, true.ToString());
                        coll.Add(Conf.PostActivatePremiumFailOver1, CurrentServer.IP.ToString());
                        coll.Add(Conf.PostActivatePremiumFailOver2, SystemFunctions.GetMacAddress());
                        coll.Add(Conf.PostActivatePremiumFailOver3, CurrentServer.LocalTime.UnixTimestamp.ToString());
                    }
					c.UploadValuesAsync(new Uri(Configuration.PremiumWebsiteInterface), Conf.PostMethods.POST.ToString(), coll, o);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOkClicked(object sender, EventArgs e)
        {
            if (!ApplyButton.Enabled)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            if (!ValidateSettings())
                return;

            if (!SaveServerSettings())
                return;

            DialogResult = DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddExtensionClicked(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            AddExtension ae = new AddExtension();
            ae.ShowDialog(this);
            if (ae.DialogResult == DialogResult.OK && !ExtensionList.Items.Contains(ae.Extension))
            {
                ExtensionList.Items.Add(ae.Extension);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemoveExtensionClicked(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            if (ExtensionList.SelectedItem != null)
                ExtensionList.Items.Remove(ExtensionList.SelectedItem);
            if (ExtensionList.Items.Count > 0)
                ExtensionList.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScriptServerConfiguration_SizeChanged(object sender, EventArgs e)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableOkButton(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormLoad(object sender, EventArgs e)
		{
            PremiumSync();
            EnableOkButton(null, null);
			ApplyButton.Enabled = !string.IsNullOrEmpty(ApplyButton.Tag.ToString());
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValidateAndSave(object sender, EventArgs e)
        {
            if (!ValidateSettings())
                return;
            ApplyButton.Enabled = false;
            SaveServerSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHostChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPortChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddressChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRetryChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNameChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnModeChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIntervalChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPagesTabCheck(object sender, EventArgs e)
        {
            if (!IsInitialized)
            {
                MessageBox.Show(null, GlobalResources.Language.GetString("message.loadmetaservicelimitation"), GlobalResources.Language.GetString("message.caption.noytran"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SettingsTabControl.SelectedTab = PremiumTabPage;
            }
            else
                ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEnableChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _nudPW_ValueChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            LowValueWarningUpDown.ForeColor = LowValueWarningUpDown.Value <= 2 ? Color.Red : Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTrackingPollFrequencyChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            TrackingPollFrequencyUpDown.ForeColor = TrackingPollFrequencyUpDown.Value <= 19 ? Color.Red : Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnProfileChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }	

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLanguageChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void OnGeoTrackingUploaded(object sender, UploadValuesCompletedEventArgs e)
		{
            this.Cursor = Cursors.Default;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            bool activate = !String.IsNullOrEmpty(e.UserState.ToString());
            if (e.Error != null)
                MessageBox.Show(null, e.Error.Message, GlobalResources.Language.GetString("message.connectionerror"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                try
                {
                    doc.LoadXml(Encoding.UTF8.GetString(e.Result));
                    if (doc.GetElementsByTagName("status")[0].InnerText == "GET_SUCCESS" || doc.GetElementsByTagName("status")[0].InnerText == "VALIDATED")
                    {
                        CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].GeoTrackingActivationId = doc.GetElementsByTagName("code")[0].InnerText;
                        if (activate)
                        {
                            ActivatePremiumOption(PremiumOptionType.GEO_TRACKING, e.UserState.ToString());
                            SaveServerSettings();
                            MessageBox.Show(null, GlobalResources.Language.GetString("message.trial.available").Replace("%days%", PremiumOption.TrialPeriod.ToString()), GlobalResources.Language.GetString("message.caption.trial.available"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            SetPremiumOptionState(PremiumOptionType.GEO_TRACKING, true, 1);
                            ApplyButton.Enabled = true;
                            SaveServerSettings();
                            MessageBox.Show(null, GlobalResources.Language.GetString("message.activationcodeinvalid"), GlobalResources.Language.GetString("message.caption.validationfailed"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (doc.GetElementsByTagName("status")[0].InnerText == "VALIDATION_FAILED")
                    {
                        SetPremiumOptionState(PremiumOptionType.GEO_TRACKING, false, 1);
                    }
                    else
                    {
                        MessageBox.Show(null, doc.GetElementsByTagName("message")[0].InnerText, GlobalResources.Language.GetString("message.response"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch
                {
                    MessageBox.Show(null, GlobalResources.Language.GetString("message.xmlnoact"), GlobalResources.Language.GetString("message.caption.noact"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnColorChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEmptyLoaded(object sender, EventArgs e)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStyleChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHideInactiveChecked(object sender, EventArgs e)
        {
            InactivityTimeUpDown.Enabled = HideInactiveCheckBox.Checked;
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFilterChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSortChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCustomHostChecked(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            HostTextBox.Enabled = UseCustomHostCheckBox.Checked;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSubOptionChecked(object sender, EventArgs e)
		{
			TranscriptSubOptionCheckBox.Enabled = SendChatTranscriptCheckBox.Checked;
			if (TranscriptSubOptionCheckBox.Checked && !SendChatTranscriptCheckBox.Checked)
				TranscriptSubOptionCheckBox.Checked = false;
			ApplyButton.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnProfileEnabledChanged(object sender, EventArgs e)
		{
			ApplyButton.Enabled = true;
			ProfileComboBox.Enabled = ProfileTextBox.Enabled = EnableProfileCheckBox.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCacheChanged(object sender, EventArgs e)
		{
			ApplyButton.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPathChanged(object sender, EventArgs e)
		{
			ApplyButton.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPrefixChanged(object sender, EventArgs e)
		{
			ApplyButton.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSuffixChanged(object sender, EventArgs e)
		{
			ApplyButton.Enabled = true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnQualityChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnVolumeChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBufferChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDelayChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLevelChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCountChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableApplyButton()
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPreviewLoad(object sender, EventArgs v)
        {
            try
            {
                new Uri(ImageUrlTextBox.Text);
                PreviewPictureBox.Load(ImageUrlTextBox.Text);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, GlobalResources.Language.GetString("message.error"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnImageLoaded(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPreviewLinkClicked(object sender, LinkLabelLinkClickedEventArgs v)
        {
            PreviewPictureBox.Image = null;
            ImageUrlTextBox.Text = string.Empty;
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteChatsCheckChanged(object sender, EventArgs v)
        {
            DeleteChatsDaysUpDown.Enabled = DeleteChatsCheckBox.Checked;
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWidthChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHeightChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOffsetChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHttpOfflineHandlerChanged(object sender, EventArgs e)
        {
			OfflineMessageTargetTextBox.Enabled = HttpOfflineHandlerRadioButton.Checked;
			OfflineMessagePopupCheckBox.Enabled = HttpOfflineHandlerRadioButton.Checked;
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCustomRadioAltChanged(object sender, EventArgs e)
        {
			OfflineMessageTargetTextBox.Enabled = HttpOfflineHandlerRadioButton.Checked;
			OfflineMessagePopupCheckBox.Enabled = HttpOfflineHandlerRadioButton.Checked;
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExpiryChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSessionChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnTranslationApiKeyChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUserChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGroupChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPremiumValuesUploaded(object sender, UploadValuesCompletedEventArgs e)
		{
			if (e.Error == null && e.UserState != null)
			{
				PremiumOptionType o = (PremiumOptionType)e.UserState;
				string r = Encoding.UTF8.GetString(e.Result);
				ServerResponseVendor srv = new ServerResponseVendor(r);
				if (srv.GetPremiumValues(CurrentServer) == ExtractionResult.Successful)
				{
					if (!srv.Active && CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(o))
					{
						ApplyButton.Enabled = true;
						if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.MAIL))
							SetPremiumOptionState(PremiumOptionType.MAIL, false, 1);
                        if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.GEO_TRACKING))
                            SetPremiumOptionState(PremiumOptionType.GEO_TRACKING, false, 1);
						if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.BASIC))
							SetPremiumOptionState(PremiumOptionType.BASIC, false, 1);
						if (CurrentServer.PHPServerConfiguration.PremiumOptions.ContainsKey(PremiumOptionType.PLUS))
							SetPremiumOptionState(PremiumOptionType.PLUS, false, 1);
						SaveServerSettings();
					}
					else if (!srv.Active && CurrentServer.PHPServerConfiguration.Licenses.ContainsKey(srv.OptionKey))
					{
						SetPremiumOptionStateDetailed(PremiumOptionType.SAAS, false, 1, srv.OptionKey, srv.Serial);
						SaveServerSettings();
					}
				}
			}
		}
	}
}
