/*
 * Creates a site from the command's trimmed SiteUrl. It skips silently when the URL is blank or
 * when a site with the trimmed URL already exists.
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

    public class ImportSiteCommandExecutor : CommandExecutor<ImportSiteCommand>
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
            // A whitespace-only URL such as "   " is treated as missing.
            if (string.IsNullOrEmpty(TypedCommand.SiteUrl) || TypedCommand.SiteUrl.Trim().Length == 0)
            {
                // no site in command
                return;
            }

            // The lookup uses the same trimmed value that is saved below, so " a.com " is checked
            // and stored as "a.com".
            if (SiteRepository.GetByUrl(TypedCommand.SiteUrl.Trim()) != null)
            {
                // Site already exists.
                return;
            }

            var site = new Site{ Url=TypedCommand.SiteUrl.Trim() };
            SiteRepository.Save(site);
        }

        public override string CommandDetails
        {
            // This uses the untrimmed SiteUrl.
            get { return string.Format(Commands.ImportSiteCommand, TypedCommand.SiteUrl); }
        }
    }
}
