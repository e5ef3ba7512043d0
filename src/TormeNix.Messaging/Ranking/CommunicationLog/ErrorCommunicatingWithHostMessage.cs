/*
 * Error-severity ranking message that carries the WebExceptionStatus the caller supplies.
 * Subclasses may replace that status through the protected setter.
 */
using System.Net;

namespace TormeNix.Messaging.Ranking.CommunicationLog
{
    public class ErrorCommunicatingWithHostMessage : BaseRankingMessage
    {
        public ErrorCommunicatingWithHostMessage(WebExceptionStatus status) : base(RankingMessageSeverity.Error)
        {
            Status = status;
        }

        public WebExceptionStatus Status { get; protected set; }
    }
}
