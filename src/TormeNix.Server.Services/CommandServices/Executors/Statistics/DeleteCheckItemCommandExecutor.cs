/*
 * Executor that deletes one check item by id and does nothing when the id matches no item.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Statistics {
    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Commands.Request.Statistics;
    using Execution;
    using Messages;

    public class DeleteCheckItemCommandExecutor : CommandExecutor<DeleteCheckItemCommand> {
        #region Properties
        
        public ICheckItemRepository CheckItemRepository { get; set; }
        
        #endregion

        public override void Execute() {
            var checkItem = CheckItemRepository.GetById(TypedCommand.CheckItemId);
            // Unlike in the update executor, a missing item here is not an error.
            if (checkItem == null) {
                // do nothing
                return;
            }

            CheckItemRepository.Delete(checkItem);
        }

        public override string CommandDetails {
            // The format string gets no arguments, so the description does not say which item was
            // deleted.
            get { return string.Format(Commands.DeleteCheckItemCommand); }
        }
    }
}
