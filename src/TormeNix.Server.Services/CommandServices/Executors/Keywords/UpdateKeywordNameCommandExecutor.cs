/*
 * Renames a keyword by passing the command's KeywordId and new KeywordName straight to the
 * repository, with no lookup done here first. The description reports the new name.
 * KeywordRepository must be assigned before Execute.
 */
using TormeNix.Core.Domain.Repositories.Keywords;
using TormeNix.Core.Transport.Commands.Request.Keywords;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Keywords
{
    public class UpdateKeywordNameCommandExecutor : CommandExecutor<UpdateKeywordNameCommand>
    {
        public IKeywordRepository KeywordRepository
        {
            get; set;
        }

        public override void Execute()
        {
            KeywordRepository.UpdateName(TypedCommand.KeywordId, TypedCommand.KeywordName);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.UpdateKeywordNameCommand, TypedCommand.KeywordName); }
        }
    }
}
