/*
 * Generic published message that carries a destination token alongside a payload, so receivers of
 * one message type can tell deliveries apart by their token.
 */
using TormeNix.Messaging.Ranking;

namespace TormeNix.Messaging
{
    public class RoutedMessage<TDestinationToken, TMessage> : BaseMessage
        where TMessage : IRankingMessage
    {
        public RoutedMessage(TDestinationToken destinationToken, TMessage message)
        {
            DestinationToken = destinationToken;
            Message = message;
        }

        public TDestinationToken DestinationToken { get; protected set; }
        public TMessage Message { get; protected set; }
    }
}
