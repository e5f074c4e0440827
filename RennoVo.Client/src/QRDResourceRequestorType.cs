namespace RennoVo
{
    /// <summary>
    /// Who asks a resource selector (QRDResourceSelector) for a knowledge-base item.
    /// </summary>
    public enum QRDResourceRequestorType : int
    {
        BotFeed
    }
}
