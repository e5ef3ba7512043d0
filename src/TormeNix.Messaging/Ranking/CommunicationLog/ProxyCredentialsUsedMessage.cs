/*
 * Info-severity ranking message with no payload; its type alone identifies the event.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ProxyCredentialsUsedMessage : BaseRankingMessage
    {
        public ProxyCredentialsUsedMessage() : base(RankingMessageSeverity.Info) { }
    }
}
