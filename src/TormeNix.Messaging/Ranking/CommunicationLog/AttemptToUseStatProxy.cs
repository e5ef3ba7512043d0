/*
 * Info-severity ranking message with no payload; subscribers tell it apart only by its type.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class AttemptToUseStatProxy : BaseRankingMessage 
    {
        public AttemptToUseStatProxy() : base(RankingMessageSeverity.Info) { }
    }
}
