/*
 * Info-severity ranking message with no payload; its type alone identifies the event.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class AttemptToUseSettingsProxy : BaseRankingMessage
    {
        public AttemptToUseSettingsProxy() : base(RankingMessageSeverity.Info) { }
    }
}
