namespace RennoVo.DataBase
{
    /// <summary>
    /// What an operator means to do with a knowledge-base item (Qrd.IsAllowed).
    /// </summary>
    public enum FileAction : int
    {
        Edit
    }
}
