/*
 * Info-severity ranking message carrying the rank value given at construction. Subclasses can
 * change it through the protected setter.
 */
namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class SuccessfulRankingMessage : BaseRankingMessage
    {
        public SuccessfulRankingMessage(int rank) : base(RankingMessageSeverity.Info)
        {
            Rank = rank;
        }

        public int Rank { get; protected set; }
    }
}
