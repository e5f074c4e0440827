using System.Collections.Generic;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Edits a kind of chat ticket a site sells (CommercialChatTicketType).
    /// </summary>
    public class EditComChatType : AdminDialog
    {
        private readonly TextBox m_Currency;
        private readonly NumericUpDown m_Price;
        private readonly NumericUpDown m_Chats;
        private readonly NumericUpDown m_Length;
        private readonly NumericUpDown m_Expire;
        private readonly CheckBox m_ExpireVoid;
        private readonly CheckBox m_TimeVoid;
        private readonly CheckBox m_SessionVoid;

        public EditComChatType()
        {
            m_Currency = AddField("Currency", new TextBox { Text = "EUR" });
            m_Price = AddField("Price", new NumericUpDown { DecimalPlaces = 2, Maximum = 100000 });
            m_Chats = AddField("Chats", new NumericUpDown { Maximum = 100000 });
            m_Length = AddField("Length", new NumericUpDown { Maximum = 100000 });
            m_Expire = AddField("Expires", new NumericUpDown { Maximum = 100000 });
            m_ExpireVoid = AddField("Expiry void by operator", new CheckBox());
            m_TimeVoid = AddField("Time void by operator", new CheckBox());
            m_SessionVoid = AddField("Session void by operator", new CheckBox());
            InformationSets = new Dictionary<string, string>();
        }

        public string CurrencyISOThreeLetter { get { return m_Currency.Text.Trim(); } set { m_Currency.Text = value; } }
        public double Price { get { return (double)m_Price.Value; } set { m_Price.Value = (decimal)value; } }
        public int MaximumNumberOfChats { get { return (int)m_Chats.Value; } set { m_Chats.Value = value; } }
        public int MaximumTotalChatLength { get { return (int)m_Length.Value; } set { m_Length.Value = value; } }
        public int TicketAutoExpire { get { return (int)m_Expire.Value; } set { m_Expire.Value = value; } }
        public bool TicketExpireVoidByOperator { get { return m_ExpireVoid.Checked; } set { m_ExpireVoid.Checked = value; } }
        public bool TicketTimeVoidByOperator { get { return m_TimeVoid.Checked; } set { m_TimeVoid.Checked = value; } }
        public bool TicketSessionVoidByOperator { get { return m_SessionVoid.Checked; } set { m_SessionVoid.Checked = value; } }
        public Dictionary<string, string> InformationSets { get; set; }
    }
}
