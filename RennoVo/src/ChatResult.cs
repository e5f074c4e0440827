namespace RennoVo
{
    /// <summary>
    /// How an archived chat started; the server sends the value as its number.
    /// </summary>
    public enum ChatStartResult : int
    {
    }

    /// <summary>
    /// How an archived chat ended; the server sends the value as its number.
    /// </summary>
    public enum ChatEndResult : int
    {
    }
}
