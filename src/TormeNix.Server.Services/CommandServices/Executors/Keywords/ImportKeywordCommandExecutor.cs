/*
 * Executor that imports a keyword only if it is new. Blank names are ignored and names are
 * trimmed. If a keyword with the same trimmed name already exists, the repository is left
 * untouched.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Keywords {
    using Core.Domain.Entities.Keywords;
    using Core.Domain.Repositories.Keywords;
    using Core.Transport.Commands.Request.Keywords;
    using Execution;
    using Messages;

    public class ImportKeywordCommandExecutor
        : CommandExecutor<ImportKeywordCommand> {
        public IKeywordRepository KeywordRepository { get; set; }

        #region CommandExecutor Members

        public override void Execute() {
            // IsNullOrEmpty alone misses whitespace-only names such as "  ", which the trimmed
            // length check catches; both cases just return without error.
            if (string.IsNullOrEmpty(TypedCommand.KeywordName) || TypedCommand.KeywordName.Trim().Length == 0) {
                return;
            }

            var existingKeyword = KeywordRepository.GetByName(TypedCommand.KeywordName.Trim());
            if (existingKeyword != null) {
                // do nothing
                return;
            }

            var newKeyword = new Keyword {Name = TypedCommand.KeywordName.Trim()};

            KeywordRepository.Save(newKeyword);
        }

        public override string CommandDetails {
            get { return string.Format(Commands.ImportKeywordCommand, TypedCommand.KeywordName); }
        }

        #endregion
    }
}
