using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RennoVo
{
    public partial class ServerConfiguration : BaseForm
    {
        #region Commercial mode

        private void AddTicketType(object o, EventArgs v)
        {
            var editRow = new EditComChatType();
            if(editRow.ShowDialog(this) == DialogResult.OK)
            {
                var type = new CommercialChatTicketType();
                type.CurrencyISOThreeLetter = editRow.CurrencyISOThreeLetter;
                type.Price = editRow.Price;
                type.MaximumNumberOfChats = editRow.MaximumNumberOfChats;
                type.MaximumTotalChatLength = editRow.MaximumTotalChatLength;
                type.TicketAutoExpire = editRow.TicketAutoExpire;
                type.TicketVoidExpireByOperator = editRow.TicketExpireVoidByOperator;
                type.TicketVoidTimeByOperator = editRow.TicketTimeVoidByOperator;
                type.TicketVoidSessionByOperator = editRow.TicketSessionVoidByOperator;
                type.Localizations = editRow.InformationSets;
                TicketListBox.Items.Add(type);
            }
            // ApplyButton is enabled even when the dialog is cancelled.
            ApplyButton.Enabled = true;
        }

        private void EditTicketType(object o, EventArgs v)
        {
            // Edit and remove act only when exactly one item is selected. Zero or several selected
            // items produce the selection message instead.
            if(TicketListBox.SelectedItems.Count == 1)
            {
                var s = (CommercialChatTicketType) TicketListBox.SelectedItems[0];
                var editRow = new EditComChatType();
                editRow.MaximumNumberOfChats = s.MaximumNumberOfChats;
                editRow.MaximumTotalChatLength = s.MaximumTotalChatLength;
                editRow.TicketAutoExpire = s.TicketAutoExpire;
                editRow.TicketExpireVoidByOperator = s.TicketVoidExpireByOperator;
                editRow.TicketTimeVoidByOperator = s.TicketVoidTimeByOperator;
                editRow.TicketSessionVoidByOperator = s.TicketVoidSessionByOperator;
                editRow.Price = s.Price;
                editRow.CurrencyISOThreeLetter = s.CurrencyISOThreeLetter;
                // Localizations is passed to the dialog and taken back as the same reference.
                editRow.InformationSets = s.Localizations;
                if(editRow.ShowDialog(this) == DialogResult.OK)
                {
                    s.MaximumNumberOfChats = editRow.MaximumNumberOfChats;
                    s.MaximumTotalChatLength = editRow.MaximumTotalChatLength;
                    s.TicketAutoExpire = editRow.TicketAutoExpire;
                    s.TicketVoidExpireByOperator = editRow.TicketExpireVoidByOperator;
                    s.TicketVoidTimeByOperator = editRow.TicketTimeVoidByOperator;
                    s.TicketVoidSessionByOperator = editRow.TicketSessionVoidByOperator;
                    s.Localizations = editRow.InformationSets;
                    s.Price = editRow.Price;
                    s.CurrencyISOThreeLetter = editRow.CurrencyISOThreeLetter;
                    // Removing and re-adding the same object makes the list box redraw its text
                    // after the edit. As a side effect, the edited ticket type moves to the end of
                    // the list.
                    TicketListBox.Items.Remove(s);
                    TicketListBox.Items.Add(s);
                    ApplyButton.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("ComChatTypeSelect"), GlobalResources.Language.GetString("ComChatTypeSelectCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RemoveTicketType(object o, EventArgs v)
        {
            if(TicketListBox.SelectedItems.Count == 1)
            {
                TicketListBox.Items.Remove(TicketListBox.SelectedItems[0]);
                ApplyButton.Enabled = true;
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("ComChatTypeSelect"), GlobalResources.Language.GetString("ComChatTypeSelectCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void AddPaymentProvider(object o, EventArgs v)
        {
            EditComChatPaymentProvider provider = new EditComChatPaymentProvider();
            if(provider.ShowDialog(this) == DialogResult.OK)
            {
                CommercialChatTicketPaymentProvider newPayment = new CommercialChatTicketPaymentProvider();
                newPayment.AccountID = provider.ComChatPaymentProviderAccount;
                newPayment.LogoURL = provider.ComChatPaymentProviderLogoURL;
                newPayment.Provider = provider.ComChatPaymentProvider;
                // Provider names must be unique. A duplicate is rejected with a message, and in
                // that case nothing is added and ApplyButton is left unchanged.
                foreach(CommercialChatTicketPaymentProvider selProv in PaymentProviderListBox.Items)
                {
                    if(provider.ComChatPaymentProvider == selProv.Provider)
                    {
                        MessageBox.Show(GlobalResources.Language.GetString("ComChatPayError"), GlobalResources.Language.GetString("ComChatPayCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                PaymentProviderListBox.Items.Add(newPayment);
                ApplyButton.Enabled = true;
            }
        }

        private void EditPaymentProvider(object o, EventArgs v)
        {
            if(PaymentProviderListBox.SelectedItems.Count == 1)
            {
                CommercialChatTicketPaymentProvider payment = (CommercialChatTicketPaymentProvider) PaymentProviderListBox.SelectedItems[0];
                EditComChatPaymentProvider provider = new EditComChatPaymentProvider();
                provider.ComChatPaymentProviderAccount = payment.AccountID;
                provider.ComChatPaymentProvider = payment.Provider;
                provider.ComChatPaymentProviderLogoURL = payment.LogoURL;
                if(provider.ShowDialog(this) == DialogResult.OK)
                {
                    payment.Provider = provider.ComChatPaymentProvider;
                    // Any previous URL is cleared whenever the provider is saved from the dialog.
                    payment.URL = null;
                    payment.AccountID = provider.ComChatPaymentProviderAccount;
                    payment.LogoURL = provider.ComChatPaymentProviderLogoURL;
                    // The edited provider moves to the end of the list, just as edited ticket
                    // types do.
                    PaymentProviderListBox.Items.Remove(payment);
                    PaymentProviderListBox.Items.Add(payment);
                    ApplyButton.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("ComChatPaySelect"), GlobalResources.Language.GetString("ComChatPaySelectCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RemovePaymentProvider(object o, EventArgs v)
        {
            if(PaymentProviderListBox.SelectedItems.Count == 1)
            {
                PaymentProviderListBox.Items.Remove(PaymentProviderListBox.SelectedItems[0]);
                ApplyButton.Enabled = true;
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("ComChatPaySelect"), GlobalResources.Language.GetString("ComChatPaySelectCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OpenFaqLink(object o, LinkLabelLinkClickedEventArgs v)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + "/277/9/rennovo-ticket-shop.html");
        }

        #endregion

        private void HandleTicketDoubleClick(object o, EventArgs v)
        {
            // Double-click reuses the edit handler. The null sender and args are never read there.
            EditTicketType(null, null);
        }

        private void HandlePaymentProviderDoubleClick(object o, EventArgs v)
        {
            EditPaymentProvider(null, null);
        }

        private void OnSellThroughRennoVoChanged(object o, EventArgs v)
        {
            // SellThroughRennoVoPanel is usable only while SellThroughRennoVoRadio is checked.
            SellThroughRennoVoPanel.Enabled = SellThroughRennoVoRadio.Checked;
            ApplyButton.Enabled = true;
        }

        private void OnOwnPaymentPageChanged(object o, EventArgs v)
        {
            // OwnPaymentPageGroup follows OwnPaymentPageRadio. ApplyButton is enabled on every toggle.
            OwnPaymentPageGroup.Enabled = OwnPaymentPageRadio.Checked;
            ApplyButton.Enabled = true;
        }

        private void OnTicketValueChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void OnShowVatCheckChanged(object o, EventArgs v)
        {
            // The VAT rate can be entered only while ShowVatCheckBox is checked.
            VatUpDown.Enabled = ShowVatCheckBox.Checked;
            ApplyButton.Enabled = true;
        }

        private void OnEmailSettingChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void OnPaymentSettingChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void OnServerSettingChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void HandleFaqLinkClick(object o, LinkLabelLinkClickedEventArgs v)
        {
            OpenFaqLink(null, null);
        }

        private void OnLimitSettingChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void AddOutgoingServer(object o, EventArgs v)
        {
            EmailOutgoingServer outerEmailServer = new EmailOutgoingServer(OutgoingServerListBox);
            if(outerEmailServer.ShowDialog() == DialogResult.OK)
            {
                OutgoingServerListBox.Items.Add(outerEmailServer);
                OutgoingServerListBox.SelectedIndex = OutgoingServerListBox.Items.Count - 1;
                // Setting DisplayMember to null and back makes the list box re-read "Description",
                // so the shown text follows the new or changed entry.
                OutgoingServerListBox.DisplayMember = null;
                OutgoingServerListBox.DisplayMember = "Description";
                ApplyButton.Enabled = true;
            }
        }

        private void EditOutgoingServer(object o, EventArgs v)
        {
            if(OutgoingServerListBox.SelectedItem != null)
            {
                // The dialog gets the list box and the current entry, and hands back a new object.
                // The list item is replaced rather than edited in place.
                var outerEmailServer = new EmailOutgoingServer(OutgoingServerListBox, (EmailOutgoingServer) OutgoingServerListBox.SelectedItem);
                if(outerEmailServer.ShowDialog() == DialogResult.OK)
                {
                    // The index is read before the old item is removed. After Remove the selection
                    // is cleared, and inserting at the same index keeps the list order.
                    int idx = OutgoingServerListBox.SelectedIndex;
                    OutgoingServerListBox.Items.Remove(OutgoingServerListBox.SelectedItem);
                    OutgoingServerListBox.Items.Insert(idx, outerEmailServer);
                    OutgoingServerListBox.DisplayMember = null;
                    OutgoingServerListBox.DisplayMember = "Description";
                    OutgoingServerListBox.SelectedIndex = idx;
                    ApplyButton.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("EmailsSelectServer"), GlobalResources.Language.GetString("EmailsSelectForDeleteCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RemoveOutgoingServer(object o, EventArgs v)
        {
            if(OutgoingServerListBox.SelectedItem != null)
            {
                // The Id of the removed server is added to RemovedEmailServerIds before the item
                // leaves the list, because it cannot be read afterwards.
                RemovedEmailServerIds.Add(((EmailOutgoingServer) OutgoingServerListBox.SelectedItem).Id);
                OutgoingServerListBox.Items.Remove(OutgoingServerListBox.SelectedItem);
                OutgoingServerListBox.DisplayMember = null;
                OutgoingServerListBox.DisplayMember = "Description";
                ApplyButton.Enabled = true;
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("EmailsSelectServer"), GlobalResources.Language.GetString("EmailsSelectForDeleteCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void VerifyOutgoingServer(object o, EventArgs v)
        {
            if(OutgoingServerListBox.SelectedItem != null)
            {
                // Testing is refused while ApplyButton is enabled, because the server tests the
                // saved account by its Id. Unapplied edits would not be what gets tested.
                if(ApplyButton.Enabled)
                    MessageBox.Show(null, GlobalResources.Language.GetString("EmailsTestApplyFirst").Replace("%1%", OutgoingVerifyButton.Text), GlobalResources.Language.GetString("EmailsTestApplyFirstTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    // The wait cursor and the disabled verify button block a second test while one
                    // is in progress. FOnUploadCompleteIn restores both.
                    Cursor = Cursors.WaitCursor;
                    OutgoingVerifyButton.Enabled = false;
                    var post = new ServerPostConnection(ServerLoginName, ServerLoginPassword, true, ServerAction.TestEmailAccount);
                    post.PostValues.Add("server", ((EmailOutgoingServer) OutgoingServerListBox.SelectedItem).Id);
                    var manager = Protocol.CreateConnector();
                    ProxyFunctions.SetGlobalProxySettings(CurrentServer);
                    // The handler is attached before the async upload starts, so a quick
                    // completion cannot be missed. Each click creates a new connector, so handlers
                    // do not pile up on a shared instance.
                    manager.UploadValuesCompleted += FOnUploadCompleteIn;
                    // The selected server is passed as the user state so the completion handler
                    // can name its email address. The handler reads it back from UserState instead
                    // of the list box, whose selection may have changed in the meantime.
                    manager.UploadValuesAsync(CurrentServer.GetServerResponseURI(), GlobalResources.HttpRequestType, post.GetPostValues(), OutgoingServerListBox.SelectedItem);
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("EmailsTestSelect"), GlobalResources.Language.GetString("EmailsTestSelectCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Runs when the TestEmailAccount request for an outgoing server finishes. The button and
        /// cursor are restored first, so they come back whether the test succeeds, the server
        /// reports an error or the transport fails.
        /// </summary>
        private void FOnUploadCompleteIn(object o, UploadValuesCompletedEventArgs v)
        {
            var outerEmailServer = (EmailOutgoingServer) v.UserState;
            OutgoingVerifyButton.Enabled = true;
            Cursor = Cursors.Default;
            if(v.Error == null)
            {
                var response = System.Text.Encoding.UTF8.GetString(v.Result);
                var res = new ServerResponseUser(response, null);
                // The version is read before the response code, and ResponseCode is checked only
                // after GetResponseCode has run.
                res.GetServerVersion();
                res.GetResponseCode();
                // A response code of 1 counts as success. Any other code is handled as a failure
                // report from the server.
                if(res.ResponseCode == 1)
                    MessageBox.Show(null, GlobalResources.Language.GetString("EmailsTestInConnectionSuccess").Replace("%1%", outerEmailServer.Email), GlobalResources.Language.GetString("EmailsTestInConnectionSuccessCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    // When the reply has XML, the server's message is taken Base64-encoded from
                    // the first "emailMessage" element. When there is no XML, a fixed
                    // no-connection text is shown instead.
                    if(res.Xml != null)
                    {
                        var node = res.Xml.GetElementsByTagName("emailMessage")[0];
                        MessageBox.Show(null, GlobalResources.Language.GetString("EmailsTestError").Replace("%1%", Base64.Decode(node.InnerText)), GlobalResources.Language.GetString("EmailsTestErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        MessageBox.Show(null, GlobalResources.Language.GetString("EmailsTestErrorNoConnection").Replace("%1%", GlobalResources.LocalLanguage + "0>Section 71<"), GlobalResources.Language.GetString("EmailsTestErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                MessageBox.Show(null, v.Error.Message, GlobalResources.Language.GetString("EMailTestErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void FEditEmailOut_Click(object o, EventArgs v)
        {
            EditOutgoingServer(null, null);
        }

        private void AddIncomingServer(object o, EventArgs v)
        {
            var inerEmailServer = new EmailIncomingServer(IncomingServerListBox);
            if(inerEmailServer.ShowDialog() == DialogResult.OK)
            {
                IncomingServerListBox.Items.Add(inerEmailServer);
                // The newly added incoming server is selected, so it can be edited or tested
                // straight away.
                IncomingServerListBox.SelectedIndex = IncomingServerListBox.Items.Count - 1;
                ApplyButton.Enabled = true;
            }
        }

        private void EditIncomingServer(object o, EventArgs v)
        {
            if(IncomingServerListBox.SelectedItem != null)
            {
                var innerEmailServer = new EmailIncomingServer(IncomingServerListBox, (EmailIncomingServer) IncomingServerListBox.SelectedItem);
                if(innerEmailServer.ShowDialog() == DialogResult.OK)
                {
                    int idx = IncomingServerListBox.SelectedIndex;
                    IncomingServerListBox.Items.Remove(IncomingServerListBox.SelectedItem);
                    IncomingServerListBox.Items.Insert(idx, innerEmailServer);
                    IncomingServerListBox.SelectedIndex = idx;
                    ApplyButton.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("EmailsSelectServer2"), GlobalResources.Language.GetString("EmailsSelectForDeleteCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OnIncomingSettingChanged(object o, EventArgs v)
        {
            ApplyButton.Enabled = true;
        }

        private void RemoveIncomingServer(object o, EventArgs v)
        {
            if(IncomingServerListBox.SelectedItem != null)
            {
                // Incoming servers record their removed Ids in the same RemovedEmailServerIds as
                // outgoing servers.
                RemovedEmailServerIds.Add(((EmailIncomingServer) IncomingServerListBox.SelectedItem).Id);
                IncomingServerListBox.Items.Remove(IncomingServerListBox.SelectedItem);
                ApplyButton.Enabled = true;
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("EmailsSelectServer2"), GlobalResources.Language.GetString("EmailsSelectForDeleteCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void HandleIncomingDoubleClick(object o, EventArgs v)
        {
            EditIncomingServer(null, null);
        }

        private void VerifyIncomingServer(object o, EventArgs v)
        {
            if(IncomingServerListBox.SelectedItem != null)
            {
                if(ApplyButton.Enabled)
                    MessageBox.Show(null, GlobalResources.Language.GetString("EmailsTestApplyFirst").Replace("%1%", OutgoingVerifyButton.Text), GlobalResources.Language.GetString("EmailsTestApplyFirstTitle"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                {
                    Cursor = Cursors.WaitCursor;
                    IncomingVerifyButton.Enabled = false;
                    var post = new ServerPostConnection(ServerLoginName, ServerLoginPassword, true, ServerAction.TestEmailAccount);
                    post.PostValues.Add("server", ((EmailIncomingServer) IncomingServerListBox.SelectedItem).Id);
                    var manager = Protocol.CreateConnector();
                    ProxyFunctions.SetGlobalProxySettings(CurrentServer);
                    manager.UploadValuesCompleted += OnUploadCompleted;
                    // This call passes no user state, unlike the outgoing test. OnUploadCompleted
                    // is attached before the upload starts.
                    manager.UploadValuesAsync(CurrentServer.GetServerResponseURI(), GlobalResources.HttpRequestType, post.GetPostValues());
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("EmailsTestSelect2"), GlobalResources.Language.GetString("EmailsTestSelectCaption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
