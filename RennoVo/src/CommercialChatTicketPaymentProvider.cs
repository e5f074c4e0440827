using System;

namespace RennoVo
{
    /// <summary>
    /// A payment provider through which a site sells its chat tickets.
    /// </summary>
    public class CommercialChatTicketPaymentProvider
    {
        public PaymentProvider Provider { get; set; }
        public Uri URL { get; set; }
        public string AccountID { get; set; }
        public string LogoURL { get; set; }

        public override string ToString()
        {
            return Provider + " " + AccountID;
        }
    }
}
