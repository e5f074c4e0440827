namespace RennoVo
{
    /// <summary>
    /// How a site forwards the mails of its tickets, in the order of the configuration dialog's list.
    /// </summary>
    public enum TicketEmailForwarding : int
    {
        None, Operators, Group
    }
}
