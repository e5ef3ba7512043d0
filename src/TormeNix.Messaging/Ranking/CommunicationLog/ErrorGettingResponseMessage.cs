/*
 * Error-severity ranking message with no payload; its type alone identifies the event.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ErrorGettingResponseMessage : BaseRankingMessage
    {
        public ErrorGettingResponseMessage() : base(RankingMessageSeverity.Error) { }
    }
}
