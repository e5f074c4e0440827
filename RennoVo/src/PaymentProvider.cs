namespace RennoVo
{
    /// <summary>
    /// The payment provider of a site's chat tickets; None is the site's own payment page (its URL).
    /// </summary>
    public enum PaymentProvider : int
    {
        None, Paypal
    }
}
