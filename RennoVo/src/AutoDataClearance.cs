namespace RennoVo
{
    /// <summary>
    /// How a server clears its old data, in the order of the configuration dialog's list.
    /// </summary>
    public enum AutoDataClearance : int
    {
        Operator, CronJob
    }
}
