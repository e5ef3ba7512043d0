/*
 * Common base for ranking log messages. Each message's severity is fixed once at construction,
 * because the setter is private.
 */
namespace TormeNix.Messaging.Ranking
{
    public class BaseRankingMessage : IRankingMessage
    {
        public BaseRankingMessage(RankingMessageSeverity msgSeverity)
        {
            Severity = msgSeverity;
        }
        public RankingMessageSeverity Severity { get; private set; }
    }
}
