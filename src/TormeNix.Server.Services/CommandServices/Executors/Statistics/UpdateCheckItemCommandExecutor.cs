/*
 * Executor that overwrites every editable field of an existing check item from the command. It
 * loads the item, looks up each referenced entity by id, assigns them along with the flags and
 * notification thresholds, and saves through Update. A missing check item is an error, while
 * whatever the related lookups return is assigned as is.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Statistics {
    using Core.Domain.Exceptions;
    using Core.Domain.Repositories.Campaigns;
    using Core.Domain.Repositories.Countries;
    using Core.Domain.Repositories.Keywords;
    using Core.Domain.Repositories.Proxies;
    using Core.Domain.Repositories.Sites;
    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Commands.Request.Statistics;
    using Execution;
    using Messages;

    public class UpdateCheckItemCommandExecutor
        : CommandExecutor<UpdateCheckItemCommand> {
        public ICheckItemRepository CheckItemRepository { get; set; }
        public IKeywordRepository KeywordRepository { get; set; }
        public ICountryRepository CountryRepository { get; set; }
        public ISiteRepository SiteRepository { get; set; }
        public IProxyRepository ProxyRepository { get; set; }
        public ICampaignRepository CampaignRepository { get; set; }

        #region CommandExecutor Members

        public override void Execute() {
            // check item
            var checkItem = CheckItemRepository.GetById(TypedCommand.CheckItemId);
            if (checkItem == null) {
                // Thrown as CoreErrorException so that the command service reports it as a command
                // error rather than an uncategorized fault.
                throw new CoreErrorException("Check item does not exist.");
            }

            #region updating check item

            var keyword = KeywordRepository.GetById(TypedCommand.KeywordId);
            var country = CountryRepository.GetById(TypedCommand.CountryId);
            var site = SiteRepository.GetById(TypedCommand.SiteId);
            // Proxy and campaign are optional. A null id in the command clears the link on the
            // item without querying; for example, CampaignId null sets Campaign to null.
            var proxy = TypedCommand.ProxyId == null ? null : ProxyRepository.GetById(TypedCommand.ProxyId.Value);
            var campaign = TypedCommand.CampaignId == null
                               ? null
                               : CampaignRepository.GetById(TypedCommand.CampaignId.Value);

            // Every field is replaced, so a caller must send the item's full state, not only the
            // fields that changed.
            checkItem.Keyword = keyword;
            checkItem.Country = country;
            checkItem.Site = site;
            checkItem.Proxy = proxy;
            checkItem.Campaign = campaign;
            checkItem.GetBingRank = TypedCommand.GetBingRank;
            checkItem.GetGoogleRank = TypedCommand.GetGoogleRank;
            checkItem.MarkedForCheck = TypedCommand.MarkedForCheck;
            checkItem.NotificationTresholdTop = TypedCommand.NotificationTresholdTop;
            checkItem.NotificationTresholdBottom = TypedCommand.NotificationTresholdBottom;

            CheckItemRepository.Update(checkItem);

            #endregion
        }

        public override string CommandDetails {
            get { return string.Format(Commands.UpdateCheckItemCommand); }
        }

        #endregion
    }
}
