/*
 * Pairs a MessageRankingInfo routing token with a ranking payload. It also defines the payload
 * contract and the ordered severity levels.
 */
namespace TormeNix.Messaging.Ranking
{
    public class RankingMessage : RoutedMessage<MessageRankingInfo, IRankingMessage>
    {
        public RankingMessage(MessageRankingInfo destinationToken, IRankingMessage message)
            : base(destinationToken, message) { }
    }

    public interface IRankingMessage
    {
        RankingMessageSeverity Severity { get; }
    }
    /// <summary>
    /// Values rise with seriousness (Info 1, Warning 2, Error 3), so numeric comparisons order
    /// them. The value 0 has no name.
    /// </summary>
    public enum RankingMessageSeverity
    {
        Info = 1,
        Warning = 2,
        Error = 3
    }
}
