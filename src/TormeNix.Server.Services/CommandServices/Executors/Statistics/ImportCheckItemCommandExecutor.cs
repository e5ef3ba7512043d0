namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    #region

    using Core.Domain.Entities.Campaigns;
    using Core.Domain.Entities.Keywords;
    using Core.Domain.Entities.Sites;
    using Core.Domain.Entities.Statistics;
    using Core.Domain.Repositories.Campaigns;
    using Core.Domain.Repositories.Keywords;
    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Commands.Request.Statistics;
    using Messages;
    using Core.Domain.Repositories.Sites;
    using Core.Domain.Repositories.Proxies;
    using Core.Domain.Repositories.Countries;
    using Execution;

    #endregion

    /// <summary>
    /// Imports one check item keyed by site, keyword and country. It creates the keyword, site and
    /// campaign when missing, but the country must already exist.
    /// </summary>
    public class ImportCheckItemCommandExecutor : CommandExecutor<ImportCheckItemCommand>
    {
        #region ICheckItemRepository CheckItemRepository

        /// <summary>
        /// Gets or sets the CheckItemRepository value
        /// </summary>
        /// <value>
        /// The CheckItemRepository
        /// </value>
        public ICheckItemRepository CheckItemRepository { get; set; }

        #endregion

        #region IKeywordRepository KeywordRepository

        /// <summary>
        /// Gets or sets the KeywordRepository value
        /// </summary>
        /// <value>
        /// The KeywordRepository
        /// </value>
        public IKeywordRepository KeywordRepository { get; set; }

        #endregion

        #region ICountryRepository CountryRepository

        /// <summary>
        /// Gets or sets the CountryRepository value
        /// </summary>
        /// <value>
        /// The CountryRepository
        /// </value>
        public ICountryRepository CountryRepository { get; set; }

        #endregion

        #region ISiteRepository SiteRepository

        /// <summary>
        /// Gets or sets the SiteRepository value
        /// </summary>
        /// <value>
        /// The SiteRepository
        /// </value>
        public ISiteRepository SiteRepository { get; set; }

        #endregion

        #region IProxyRepository ProxyRepository

        /// <summary>
        /// Gets or sets the ProxyRepository value
        /// </summary>
        /// <value>
        /// The ProxyRepository
        /// </value>
        public IProxyRepository ProxyRepository { get; set; }

        #endregion

        #region ICampaignRepository CampaignRepository

        /// <summary>
        /// Gets or sets the CampaignRepository value
        /// </summary>
        /// <value>
        /// The CampaignRepository
        /// </value>
        public ICampaignRepository CampaignRepository { get; set; }

        #endregion

        public override void Execute()
        {
            // find keyword
            var keywordEntity = KeywordRepository.GetByName(TypedCommand.KeywordName);
            // The keyword is saved before the country is checked, so an unknown country code can
            // still leave a new keyword behind.
            if (keywordEntity == null)
            {
                // there is no such keyword - create one
                keywordEntity = new Keyword { Name = TypedCommand.KeywordName };
                KeywordRepository.Save(keywordEntity);
            }
            // find country
            var countryEntity = CountryRepository.GetByCode(TypedCommand.CountryCode);
            // Countries are never created here. An unknown code ends the import.
            if (countryEntity == null)
            {
                // country not found -> exit
                return;
            }
            // find site
            var siteEntity = SiteRepository.GetByUrl(TypedCommand.SiteUrl);
            // URLs and names are used as sent, without trimming, so lookups match only exact
            // values.
            if (siteEntity == null)
            {
                // there is no such site - create one
                siteEntity = new Site { Url = TypedCommand.SiteUrl };
                // All three entities now have ids. That triple is the key for the existence check
                // below, so re-importing the same triple changes nothing, even when campaign or
                // proxy differ.
                SiteRepository.Save(siteEntity);
            }

            // check if such check item already exists
            if (CheckItemRepository.GetBySiteKeywordCountry(siteEntity.Id, keywordEntity.Id, countryEntity.Id) != null)
            {
                // check item already exists. no need to create it
                return;
            }

            // find campaign
            var campaignEntity = CampaignRepository.GetByName(TypedCommand.Campaign);
            // A blank campaign name leaves the item without a campaign. Only a non-blank unknown
            // name creates one.
            if (campaignEntity == null && !string.IsNullOrWhiteSpace(TypedCommand.Campaign))
            {
                campaignEntity = new Campaign { Name = TypedCommand.Campaign };
                CampaignRepository.Save(campaignEntity);
            }

            // find proxy
            var proxyEntity = ProxyRepository.GetByName(TypedCommand.ProxyName);


            // Proxy is whatever GetByName returned, possibly null, because unknown proxies are not
            // created. New items track both Bing and Google rank and start unmarked for checking.
            var checkItem = new CheckItem
            {
                Keyword = keywordEntity,
                Site = siteEntity,
                Country = countryEntity,
                Campaign = campaignEntity,
                Proxy = proxyEntity,
                GetBingRank = true,
                GetGoogleRank = true,
                MarkedForCheck = false,
            };

            CheckItemRepository.Save(checkItem);
        }

        public override string CommandDetails
        {
            // The details list site URL, keyword and country code, in that order.
            get { return string.Format(Commands.ImportCheckItemCommand, TypedCommand.SiteUrl, TypedCommand.KeywordName, TypedCommand.CountryCode); }
        }
    }
}
