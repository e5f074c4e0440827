namespace RennoVo
{
    /// <summary>
    /// Where an offline message stands: open (nobody took it yet), in progress with an
    /// operator, or closed; Unread asks to show it as new again.
    /// </summary>
    public enum TicketStatus : int
    {
        Open, InProgress, Closed, Unread
    }
}
