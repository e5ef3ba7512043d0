/*
 * Looks up a site by SiteId and deletes it if it exists. A missing id returns silently.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Sites
{
    #region

    using Core.Domain.Repositories.Sites;
    using Core.Transport.Commands.Request.Sites;
    using Messages;
    using Execution;

    #endregion

    public class DeleteSiteCommandExecutor : CommandExecutor<DeleteSiteCommand>
    {
        #region ISiteRepository SiteRepository

        /// <summary>
        /// Gets or sets the SiteRepository value
        /// </summary>
        /// <value>
        /// The SiteRepository
        /// </value>
        public ISiteRepository SiteRepository { get; set; }

        #endregion

        public override void Execute()
        {
            var site = SiteRepository.GetById(TypedCommand.SiteId);

            if (site == null)
            {
                // no Site found.
                return;
            }

            // Only reached when GetById found a site, so Delete is never given null.
            SiteRepository.Delete(site);
        }

        public override string CommandDetails
        {
            // The message shows the SiteUrl sent in the command, not the URL of the site that was
            // deleted.
            get { return string.Format(Commands.DeleteSiteCommand, TypedCommand.SiteUrl); }
        }
    }
}
