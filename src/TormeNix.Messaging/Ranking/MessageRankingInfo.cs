/*
 * Identifies the check item and the parser that a ranking message belongs to. RankingMessenger
 * attaches it to every message as the routing token.
 */
namespace TormeNix.Messaging.Ranking
{
    public class MessageRankingInfo
    {
        public MessageRankingInfo(int checkItemId, ParsersEnum parser)
        {
            CheckItemId = checkItemId;
            Parser = parser;
        }


        public int CheckItemId { get; private set; }
        public ParsersEnum Parser { get; private set; }
    }

    /// <summary>
    /// Values start at 1, so a default ParsersEnum value of 0 matches no named parser.
    /// </summary>
    public enum ParsersEnum
    {
        Google = 1,
        Bing = 2
    }
}
