/*
 * Error-severity ranking message without data; the type itself names the failure being reported.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ErrorConfiguringWebRequestMessage : BaseRankingMessage
    {
        public ErrorConfiguringWebRequestMessage() : base(RankingMessageSeverity.Error) { }
    }
}
