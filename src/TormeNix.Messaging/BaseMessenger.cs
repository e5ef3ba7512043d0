/*
 * Wraps a Caliburn.Micro event aggregator so that any BaseMessage, routed ranking messages
 * included, can be published to its subscribers.
 */
using Caliburn.Micro;

namespace TormeNix.Messaging
{
    public class BaseMessenger
    {
        private readonly IEventAggregator messenger;

        public BaseMessenger(IEventAggregator messenger)
        {
            this.messenger = messenger;
        }

        public void Send(BaseMessage rankingMessage)
        {
            messenger.Publish(rankingMessage);
        }
    }
}
