/*
 * Looks up a keyword by KeywordId and deletes it if it is found. An unknown id is a silent no-op,
 * not an error.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Keywords
{
    #region

    using Core.Domain.Repositories.Keywords;
    using Core.Transport.Commands.Request.Keywords;
    using Messages;
    using Execution;

    #endregion

    public class DeleteKeywordCommandExecutor : CommandExecutor<DeleteKeywordCommand>
    {
        #region IKeywordRepository KeywordRepository

        /// <summary>
        /// Gets or sets the KeywordRepository value
        /// </summary>
        /// <value>
        /// The KeywordRepository
        /// </value>
        public IKeywordRepository KeywordRepository { get; set; }

        #endregion

        public override void Execute()
        {
            var keyword = KeywordRepository.GetById(TypedCommand.KeywordId);

            // Because this returns instead of throwing, deleting a keyword that is already gone
            // still counts as a successful command.
            if (keyword == null)
            {
                // no Keyword found.
                return;
            }

            KeywordRepository.Delete(keyword);
        }

        public override string CommandDetails
        {
            // The message uses the KeywordName sent in the command, which is never compared with
            // the keyword that was deleted.
            get { return string.Format(Commands.DeleteKeywordCommand, TypedCommand.KeywordName); }
        }
    }
}
