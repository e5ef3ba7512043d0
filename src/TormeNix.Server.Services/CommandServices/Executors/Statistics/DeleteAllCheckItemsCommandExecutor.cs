/*
 * Removes all check items through the repository in a single call. The command's fields are not
 * read.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    #region

    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Commands.Request.Statistics;
    using Execution;
    using Messages;

    #endregion

    public class DeleteAllCheckItemsCommandExecutor : CommandExecutor<DeleteAllCheckItemsCommand>
    {
        #region ICheckItemRepository CheckItemRepository

        /// <summary>
        /// Gets or sets the CheckItemRepository value
        /// </summary>
        /// <value>
        /// The CheckItemRepository
        /// </value>
        public ICheckItemRepository CheckItemRepository { get; set; }

        #endregion

        public override void Execute()
        {
            CheckItemRepository.DeleteAll();
        }

        public override string CommandDetails
        {
            // No format arguments are given, so the resource text is used as the message without
            // any values filled in.
            get { return string.Format(Commands.DeleteAllCheckItemsCommand); }
        }
    }
}
