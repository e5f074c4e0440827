namespace RennoVo
{
    /// <summary>
    /// The chat vouchers of the bottom panel, kept in their own database per server profile.
    /// </summary>
    public class Vouchers : DatabaseControl
    {
    }
}
