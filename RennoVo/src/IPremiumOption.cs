namespace RennoVo
{
    /// <summary>
    /// A licence or premium option that a server's configuration holds, by its activation key.
    /// </summary>
    public interface IPremiumOption
    {
        string ActivationKey { get; }
        PremiumOptionType Type { get; }
    }
}
