using System.Collections.Generic;
using System.Text;

namespace RennoVo
{
    /// <summary>
    /// The answers of one bot (BotId, the bot's system id), keyed by the answers' ids.
    /// </summary>
    public class BotFeedList : Dictionary<string, BotFeed>
    {
        public string BotId { get; set; }

        /// <summary>
        /// The bot's answers as PostDataHolder posts them: one botfeeds element holding the
        /// bot's id and its feed elements.
        /// </summary>
        public string ToQueueXml()
        {
            StringBuilder xml = new StringBuilder("<botfeeds bid=\"" + Base64.Encode(this.BotId ?? string.Empty) + "\">");
            foreach (BotFeed feed in this.Values)
                xml.Append(feed.ToQueueXml());
            return xml.Append("</botfeeds>").ToString();
        }
    }
}
