/*
 * Error-severity ranking message with no payload; its type alone identifies the event.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ErrorPuttingRequestDataMessage : BaseRankingMessage
    {
        public ErrorPuttingRequestDataMessage() : base(RankingMessageSeverity.Error) { }
    }
}
