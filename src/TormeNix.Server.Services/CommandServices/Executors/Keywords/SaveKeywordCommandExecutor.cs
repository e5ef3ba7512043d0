/*
 * Executor that saves a new keyword named with the command's keyword name, trimmed of surrounding
 * whitespace, passing it to the repository with no lookup first.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Keywords {
    using Core.Domain.Entities.Keywords;
    using Core.Domain.Repositories.Keywords;
    using Core.Transport.Commands.Request.Keywords;
    using Execution;
    using Messages;

    public class SaveKeywordCommandExecutor
        : CommandExecutor<SaveKeywordCommand> {
        public IKeywordRepository KeywordRepository { get; set; }

        #region CommandExecutor Members

        public override void Execute() {
            var keyword = new Keyword {Name = TypedCommand.KeywordName.Trim()};

            KeywordRepository.Save(keyword);
        }

        public override string CommandDetails {
            // Uses the untrimmed name as received in the command.
            get { return string.Format(Commands.SaveKeywordCommand, TypedCommand.KeywordName); }
        }

        #endregion
    }
}
