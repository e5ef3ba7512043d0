/*
 * Records a new ranking result for an existing check item and makes it that item's latest
 * statistic. Each Bing and Google change is computed against the previous LastStat, so correct
 * changes depend on LastStat being updated after every save.
 */
using TormeNix.Core.Domain.Entities.Statistics;
using TormeNix.Core.Domain.Exceptions;
using TormeNix.Core.Domain.Repositories.Statistics;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    public class SaveNewStatRanksCommandExecutor : CommandExecutor<SaveNewStatRanksCommand>
    {
        public ICheckItemRepository CheckItemRepository
        {
            get; set;
        }

        public IStatisticRepository StatisticRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var checkItem = CheckItemRepository.GetById(TypedCommand.CheckItemId);
            // Unlike executors that return quietly, this one raises CoreErrorException when the
            // check item is missing.
            if (checkItem == null) throw new CoreErrorException("Check item does not exist.");
            var lastStat = checkItem.LastStat;
            Statistic stat;
            // With a previous stat, each change is the new position minus the old one, so a Google
            // position of 3 after 7 gives a GoogleChange of -4. The first stat for an item has no
            // baseline, so both changes are null.
            if (lastStat != null) {
                stat = new Statistic {
                    CheckItem = checkItem,
                    BingPosition = TypedCommand.BingPosition,
                    GooglePosition = TypedCommand.GooglePosition,
                    BingChange = TypedCommand.BingPosition - lastStat.BingPosition,
                    GoogleChange = TypedCommand.GooglePosition - lastStat.GooglePosition,
                    CheckDate = TypedCommand.CheckDate,
                    Comment = null
                };
            }
            else {
                stat = new Statistic {
                    CheckItem = checkItem,
                    BingPosition = TypedCommand.BingPosition,
                    GooglePosition = TypedCommand.GooglePosition,
                    BingChange = null,
                    GoogleChange = null,
                    CheckDate = TypedCommand.CheckDate,
                    Comment = null
                };
            }
            // The statistic is saved before it becomes LastStat and the check item is updated, so
            // the item points to the stored record and the next call compares against it.
            StatisticRepository.Save(stat);
            checkItem.LastStat = stat;
            CheckItemRepository.Update(checkItem);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.SaveNewStatRanksCommand); }
        }
    }
}
