/*
 * Saves a new Site built from the command's trimmed SiteUrl. There is no blank check and no check
 * for an existing site.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Sites
{
    #region

    using Core.Domain.Entities.Sites;
    using Core.Domain.Repositories.Sites;
    using Core.Transport.Commands.Request.Sites;
    using Messages;
    using Execution;

    #endregion

    public class SaveSiteCommandExecutor : CommandExecutor<SaveSiteCommand>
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
            // SiteUrl must not be null, because Trim is called on it directly. An empty or
            // whitespace-only URL is saved as "".
            var site = new Site{ Url=TypedCommand.SiteUrl.Trim() };
            SiteRepository.Save(site);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.SaveSiteCommand, TypedCommand.SiteUrl); }
        }
    }
}
