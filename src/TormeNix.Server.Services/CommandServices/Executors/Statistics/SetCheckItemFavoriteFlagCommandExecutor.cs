/*
 * Sets the MarkedForCheck field of a check item found by CheckItemId to the command's value and
 * saves it with Update. Despite the class name's favorite flag, this is the field it changes. An
 * unknown id returns without any change.
 */
using TormeNix.Core.Domain.Repositories.Statistics;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    public class SetCheckItemFavoriteFlagCommandExecutor : CommandExecutor<SetCheckItemFavoriteFlagCommand>
    {
        public ICheckItemRepository CheckItemRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var checkItem = CheckItemRepository.GetById(TypedCommand.CheckItemId);
            if (checkItem == null) return;
            checkItem.MarkedForCheck = TypedCommand.MarkedForCheck;
            CheckItemRepository.Update(checkItem);
        }

        public override string CommandDetails
        {
            // The message is formatted with no arguments, so it cannot say which item changed.
            get { return string.Format(Commands.SetCheckItemFavoriteFlagCommand); }
        }
    }
}
