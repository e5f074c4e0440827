namespace RennoVo
{
    /// <summary>
    /// A mail server a site sends its mails (tickets, transcripts) through, by its id.
    /// </summary>
    public class EmailOutgoingServer
    {
        public string Id { get; set; }
    }
}
