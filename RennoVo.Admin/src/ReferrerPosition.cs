namespace RennoVo
{
    /// <summary>
    /// Three referrer positions, and Forward is zero, so it is the default value.
    /// </summary>
    public enum ReferrerPosition { Forward, Backward, Self }
}
