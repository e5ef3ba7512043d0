/*
 * Applies a batch of comment edits to existing statistics. It calls UpdateComment once for each
 * entry in the command's StatComments, in list order.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    #region

    using Core.Domain.Entities.Keywords;
    using Core.Domain.Entities.Statistics;
    using Core.Domain.Repositories.Keywords;
    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Commands.Request.Statistics;
    using Execution;
    using Messages;

    #endregion

    public class UpdateStatsHistoryCommentsCommandExecutor : CommandExecutor<UpdateStatsHistoryCommentsCommand>
    {
        #region IStatisticRepository StatisticRepository

        /// <summary>
        /// Gets or sets the StatisticRepository value
        /// </summary>
        /// <value>
        /// The StatisticRepository
        /// </value>
        public IStatisticRepository StatisticRepository { get; set; }

        #endregion

        public override void Execute()
        {
            // StatComments must not be null. An empty list makes no calls. Each entry's
            // StatisticId and Comment are passed straight to the repository.
            foreach (var item in TypedCommand.StatComments)
            {
                StatisticRepository.UpdateComment(item.StatisticId, item.Comment);
            }
        }

        public override string CommandDetails
        {
            // With no arguments, the resource text becomes the message as it is, so it does not
            // say how many comments were updated.
            get { return string.Format(Commands.UpdateStatsHistoryCommentsCommand); }
        }
    }
}
