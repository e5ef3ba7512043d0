/*
 * Changes a site's URL by loading the site by SiteId and passing it with the new SiteUrl to the
 * repository's UpdateUrl. The description reports the new URL. SiteRepository must be assigned
 * before Execute.
 */
using TormeNix.Core.Domain.Repositories.Sites;
using TormeNix.Core.Transport.Commands.Request.Sites;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Sites
{
    public class UpdateSiteUrlCommandExecutor : CommandExecutor<UpdateSiteUrlCommand>
    {
        public ISiteRepository SiteRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var site = SiteRepository.GetById(TypedCommand.SiteId);
            SiteRepository.UpdateUrl(site, TypedCommand.SiteUrl);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.UpdateSiteUrlCommand, TypedCommand.SiteUrl); }
        }
    }
}
