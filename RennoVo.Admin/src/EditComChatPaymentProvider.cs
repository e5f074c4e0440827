using System;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Edits a payment provider through which a site sells its chat tickets.
    /// </summary>
    public class EditComChatPaymentProvider : AdminDialog
    {
        private readonly ComboBox m_Provider;
        private readonly TextBox m_Account;
        private readonly TextBox m_Logo;

        public EditComChatPaymentProvider()
        {
            m_Provider = AddField("Provider", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            m_Provider.Items.AddRange(new object[] { PaymentProvider.Paypal });
            m_Provider.SelectedIndex = 0;
            m_Account = AddField("Account", new TextBox());
            m_Logo = AddField("Logo", new TextBox());
        }

        public PaymentProvider ComChatPaymentProvider { get { return (PaymentProvider)m_Provider.SelectedItem; } set { m_Provider.SelectedItem = value; } }
        public string ComChatPaymentProviderAccount { get { return m_Account.Text.Trim(); } set { m_Account.Text = value; } }
        public string ComChatPaymentProviderLogoURL { get { return m_Logo.Text.Trim(); } set { m_Logo.Text = value; } }
    }
}
