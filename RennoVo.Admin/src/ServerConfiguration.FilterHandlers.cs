using System;
using System.Windows.Forms;
using System.Net;
using System.Text;

namespace RennoVo
{
	public partial class ServerConfiguration : BaseForm
	{
        /// <summary>
        /// Completion handler for the visitor data deletion upload; the UI is restored first so the
        /// verify button and cursor come back whether the request succeeded, was rejected or
        /// failed.
        /// </summary>
        private void OnUploadCompleted(object o, UploadValuesCompletedEventArgs v)
        {
            IncomingVerifyButton.Enabled = true;
            Cursor = Cursors.Default;
            if (v.Error == null)
            {
                string result = Encoding.UTF8.GetString(v.Result);
                ServerResponseUser sru = new ServerResponseUser(result, null);
                sru.GetServerVersion();
                sru.GetResponseCode();
                int id = 0;
                // Success needs response code 1 and a numeric response value; the parsed id is
                // shown in the confirmation, and anything else falls through to the rejection
                // paths.
                if (sru.ResponseCode == 1 && int.TryParse(sru.ResponseValue, out id))
                    MessageBox.Show(GlobalResources.Language.GetString("All accountdata of visitor with the id '<id>' could be deleted.").Replace("<id>", id.ToString()), GlobalResources.Language.GetString("Data Deletion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                else if (sru.Xml != null)
                {
                    // Takes the first ERRORMSG element; its text is Base64 encoded and is decoded
                    // before display.
                    var xmlNode = sru.Xml.GetElementsByTagName("ERRORMSG")[0];
                    MessageBox.Show(GlobalResources.Language.GetString("The request was rejected for the following reason:<break /><errormsg />").Replace("<errormsg />", Base64.Decode(xmlNode.InnerText)), GlobalResources.Language.GetString("Data Deletion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(GlobalResources.Language.GetString("The request was rejected for the following reason:<break /><errormsg />").Replace("<errormsg />", !string.IsNullOrEmpty(result)?result:"unknown"), GlobalResources.Language.GetString("Data Deletion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(v.Error.Message, GlobalResources.Language.GetString("Data Deletion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnCronJobAccessCheckChanged(object sender, EventArgs e)
        {
            CronJobUrlTextBox.Enabled = CronJobAccessCheckBox.Checked;
            ApplyButton.Enabled = true;
        }

        private void OnFieldChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
        }

        private void OnSpamFilterCheckChanged(object sender, EventArgs e)
        {
            ApplyButton.Enabled = true;
            spamFilterLink.Enabled = spamFilterCheck.Checked;
        }

        private void _lbEditFilter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs v)
        {
            // The dialog edits the settings of the site last selected, not a copy held by this
            // form.
            SpamFilter sf = new SpamFilter(spamFilterCheck.Checked, CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterValues, CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterChats, CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterTickets);
            if (sf.ShowDialog(this) == DialogResult.OK)
            {
                ApplyButton.Enabled = true;
                // The checkbox and the stored active flag take the same value, so the form and the
                // configuration stay in step; the link state follows through the checkbox's change
                // handler.
                spamFilterCheck.Checked = CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterActive = sf.FilterActive;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterChats = sf.AppliesToChats;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterTickets = sf.AppliesToTickets;
                CurrentServer.PHPServerConfiguration[CurrentServer.LastSiteSelected].SPAMFilterValues = sf.Filter;
            }
        }

        private void OnValueChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void OnSettingChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void OnOptionChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void OnDeleteBotChatsCheckChanged(object sender, EventArgs e)
        {
            DeleteBotChatsDaysUpDown.Enabled = DeleteBotChatsCheckBox.Checked;
            ApplyButton.Enabled = true;
        }

        /// <summary>
        /// Frees designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing )
        {
            if(disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	}
}
