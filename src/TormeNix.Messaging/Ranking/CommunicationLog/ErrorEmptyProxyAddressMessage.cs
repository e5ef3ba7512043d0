/*
 * The only Warning-severity message among these ranking types; it carries no data.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ErrorEmptyProxyAddressMessage : BaseRankingMessage
    {
        public ErrorEmptyProxyAddressMessage() : base(RankingMessageSeverity.Warning) { }
    }
}
