namespace RennoVo
{
    /// <summary>
    /// How a bot finds an answer by its tags (EditBotFeedItem's list, by index).
    /// </summary>
    public enum BotFeedSearchType : int
    {
        Exactly
    }
}
