/*
 * Checks that RankingMessenger wraps each message it sends in a RankingMessage addressed with its
 * ranking info, and publishes it through the Caliburn.Micro event aggregator.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using TormeNix.Messaging;
using TormeNix.Messaging.Ranking;
using TormeNix.Messaging.Ranking.CommunicationLog;
using Xunit;

namespace TormeNix.Tests
{
    public class MessagingTests
    {
        /// <summary>
        /// Records every RankingMessage it receives; it is subscribed directly, without the host
        /// fixture.
        /// </summary>
        private class Subscriber : IHandle<RankingMessage>
        {
            public readonly List<RankingMessage> Received = new List<RankingMessage>();

            public void Handle(RankingMessage message)
            {
                Received.Add(message);
            }
        }

        [Fact]
        public void RankingMessengerSendReachesSubscriberAsRoutedRankingMessage()
        {
            var aggregator = new EventAggregator();
            var subscriber = new Subscriber();
            aggregator.Subscribe(subscriber);
            var rankingInfo = new MessageRankingInfo(7, ParsersEnum.Google);
            var sent = new SuccessfulRankingMessage(3);

            new RankingMessenger(new BaseMessenger(aggregator), rankingInfo).Send(sent);

            // Received is read straight after Send, so delivery is expected to finish within that
            // call, exactly once, with the same instances rather than copies.
            var received = Assert.Single(subscriber.Received);
            Assert.Same(rankingInfo, received.DestinationToken);
            Assert.Same(sent, received.Message);
        }
    }
}
