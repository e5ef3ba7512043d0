/*
 * Info-severity ranking message with no payload; its type alone identifies the event.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ProxyCredentialsNotUsedMessage : BaseRankingMessage
    {
        public ProxyCredentialsNotUsedMessage() : base(RankingMessageSeverity.Info) { }
    }
}
