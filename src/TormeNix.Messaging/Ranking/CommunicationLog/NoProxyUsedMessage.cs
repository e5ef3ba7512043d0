/*
 * Info-severity ranking message with no payload; its type alone identifies the event.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class NoProxyUsedMessage : BaseRankingMessage
    {
        public NoProxyUsedMessage() : base(RankingMessageSeverity.Info) { }
    }
}
