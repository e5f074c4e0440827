namespace RennoVo
{
    /// <summary>
    /// One answer of a bot: the tags a visitor's question is matched with, and the answer, a
    /// text or a knowledge-base resource (ResourceId).
    /// </summary>
    public class BotFeed
    {
        public string Id { get; set; }
        public string ResourceId { get; set; }
        public string AnswerText { get; set; }
        public BotFeedSearchType SearchType { get; set; }
        public string Tags { get; set; }
        public string Languages { get; set; }
        public bool NewWindow { get; set; }

        /// <summary>
        /// The answer as the bot answers list posts it (PostDataHolder): its values Base64
        /// encoded in the attributes, the answer text as the element's text.
        /// </summary>
        public string ToQueueXml()
        {
            return "<feed id=\"" + Base64.Encode(this.Id ?? string.Empty) + "\" rid=\"" + Base64.Encode(this.ResourceId ?? string.Empty)
                + "\" st=\"" + Base64.Encode(((int)this.SearchType).ToString()) + "\" tags=\"" + Base64.Encode(this.Tags ?? string.Empty)
                + "\" langs=\"" + Base64.Encode(this.Languages ?? string.Empty) + "\" nw=\"" + Base64.Encode(this.NewWindow ? "1" : "0") + "\">"
                + Base64.Encode(this.AnswerText ?? string.Empty) + "</feed>";
        }

        /// <summary>
        /// The list shows an answer by its tags.
        /// </summary>
        public override string ToString()
        {
            return this.Tags ?? string.Empty;
        }
    }
}
