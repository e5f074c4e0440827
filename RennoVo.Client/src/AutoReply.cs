namespace RennoVo
{
    /// <summary>
    /// An automatic answer tied to a knowledge-base item (QrdItem.AutoReply); the client only
    /// carries it along.
    /// </summary>
    public class AutoReply
    {
    }
}
