/*
 * Builds and saves a new check item that ties a keyword, site and country, plus an optional proxy
 * and campaign, to rank-check settings taken from the command. Each referenced entity is loaded by
 * id through its own repository. For that reason all six repository properties must be assigned
 * before Execute.
 */
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Domain.Entities.Statistics;
using TormeNix.Core.Domain.Repositories.Campaigns;
using TormeNix.Core.Domain.Repositories.Countries;
using TormeNix.Core.Domain.Repositories.Keywords;
using TormeNix.Core.Domain.Repositories.Proxies;
using TormeNix.Core.Domain.Repositories.Sites;
using TormeNix.Core.Domain.Repositories.Statistics;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    public class SaveCheckItemCommandExecutor : CommandExecutor<SaveCheckItemCommand>
    {
        public ICheckItemRepository CheckItemRepository
        {
            get; set;
        }

        public IKeywordRepository KeywordRepository
        {
            get; set;
        }

        public ICountryRepository CountryRepository
        {
            get; set;
        }

        public ISiteRepository SiteRepository
        {
            get; set;
        }

        public IProxyRepository ProxyRepository
        {
            get; set;
        }

        public ICampaignRepository CampaignRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var keyword = KeywordRepository.GetById(TypedCommand.KeywordId);
            var country = CountryRepository.GetById(TypedCommand.CountryId);
            var site = SiteRepository.GetById(TypedCommand.SiteId);
            // ProxyId and CampaignId are nullable. A null id skips the lookup and leaves that
            // reference null on the check item, whereas the keyword, country and site ids are
            // looked up on every call.
            var proxy = TypedCommand.ProxyId == null ? null : ProxyRepository.GetById(TypedCommand.ProxyId.Value);
            var campaign = TypedCommand.CampaignId == null ? null : CampaignRepository.GetById(TypedCommand.CampaignId.Value);
            // The Bing and Google flags, MarkedForCheck and both notification thresholds are
            // copied unchanged from the command.
            var checkItem = new CheckItem {
                Keyword = keyword,
                Site = site,
                Country = country,
                Proxy = proxy,
                Campaign = campaign,
                GetBingRank = TypedCommand.GetBingRank,
                GetGoogleRank = TypedCommand.GetGoogleRank,
                MarkedForCheck = TypedCommand.MarkedForCheck,
                NotificationTresholdTop = TypedCommand.NotificationTresholdTop,
                NotificationTresholdBottom = TypedCommand.NotificationTresholdBottom
            };
            CheckItemRepository.Save(checkItem);
        }

        public override string CommandDetails
        {
            // string.Format gets no arguments here, so the message text is used as is and must not
            // contain placeholders such as {0}, which would throw a FormatException.
            get { return string.Format(Commands.SaveCheckItemCommand); }
        }
    }
}
