using System.Collections.Generic;

namespace RennoVo
{
    /// <summary>
    /// A kind of chat ticket that a site sells: its price, limits and texts by language.
    /// </summary>
    public class CommercialChatTicketType
    {
        public string CurrencyISOThreeLetter { get; set; }
        public double Price { get; set; }
        public int MaximumNumberOfChats { get; set; }
        public int MaximumTotalChatLength { get; set; }
        public int TicketAutoExpire { get; set; }
        public bool TicketVoidExpireByOperator { get; set; }
        public bool TicketVoidTimeByOperator { get; set; }
        public bool TicketVoidSessionByOperator { get; set; }
        public Dictionary<string, string> Localizations { get; set; } = new Dictionary<string, string>();

        public override string ToString()
        {
            return Price + " " + CurrencyISOThreeLetter;
        }
    }
}
