/*
 * Binds one MessageRankingInfo to a BaseMessenger, so callers can report ranking events without
 * passing the token each time.
 */
namespace TormeNix.Messaging.Ranking
{
    public class RankingMessenger
    {
        private BaseMessenger baseMessenger;

        private MessageRankingInfo messageRankingInfo;

        public RankingMessenger(BaseMessenger messenger, MessageRankingInfo rankingInfo)
        {
            baseMessenger = messenger;
            messageRankingInfo = rankingInfo;
        }

        public void Send(IRankingMessage message)
        {
            // Each call wraps the payload in a new RankingMessage, which gets its own id and
            // timestamp from the BaseMessage constructor.
            baseMessenger.Send(new RankingMessage(messageRankingInfo, message));
        }
    }
}
