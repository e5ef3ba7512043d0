/*
 * Adds one Statistic row to an existing check item. The check item is found from the keyword name,
 * site URL and country code. The lookups run in the order keyword, site, country, and then the
 * check item by their three ids. If any lookup returns null, the method returns silently and
 * nothing is saved. Unlike the check-item import, nothing missing is created here.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Statistics
{
    #region

    using Core.Domain.Repositories.Keywords;
    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Commands.Request.Statistics;
    using Messages;
    using Core.Domain.Entities.Statistics;
    using Core.Domain.Repositories.Sites;
    using Core.Domain.Repositories.Countries;
    using Execution;

    #endregion

    public class ImportCheckItemHistoryCommandExecutor : CommandExecutor<ImportCheckItemHistoryCommand>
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

        #region IStatisticRepository StatisticRepository

        /// <summary>
        /// Gets or sets the StatisticRepository value
        /// </summary>
        /// <value>
        /// The StatisticRepository
        /// </value>
        public IStatisticRepository StatisticRepository { get; set; }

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

        public override void Execute()
        {
            // find keyword
            var keywordEntity = KeywordRepository.GetByName(TypedCommand.KeywordName);
            // The name is matched untrimmed. When the keyword is unknown, this history row is
            // dropped without an error.
            if (keywordEntity == null)
            {
                return;
            }
            // find site
            var siteEntity = SiteRepository.GetByUrl(TypedCommand.SiteUrl);
            // A missing site ends the import without creating the site.
            if (siteEntity == null)
            {
                return;
            }
            // find country
            var countryEntity = CountryRepository.GetByCode(TypedCommand.CountryCode);
            // An unknown country code likewise ends the import without saving anything.
            if (countryEntity == null)
            {
                return;
            }
            // find check item
            var checkItem = CheckItemRepository.GetBySiteKeywordCountry(siteEntity.Id, keywordEntity.Id, countryEntity.Id);
            // The keyword, site and country together select the check item. History for a
            // combination that has no check item is discarded.
            if (checkItem == null)
            {
                return;
            }

            // Positions, changes, comment and date are copied from the command as sent, and
            // nothing is computed from earlier statistics. Setting CheckItem is what ties the new
            // row to the check item found above.
            var stat = new Statistic
                                 {                                     
                                     BingPosition = TypedCommand.BingPosition,
                                     BingChange = TypedCommand.BingChange,
                                     GooglePosition = TypedCommand.GooglePosition,
                                     GoogleChange = TypedCommand.GoogleChange,
                                     Comment = TypedCommand.Comment,
                                     CheckDate = TypedCommand.CheckDate,
                                     CheckItem = checkItem
                                 };

            // This executor does not look for an existing statistic with the same CheckDate before
            // saving.
            StatisticRepository.Save(stat);
        }

        public override string CommandDetails
        {
            // This uses the raw SiteUrl, KeywordName and CountryCode from the command, the same
            // values used for the lookups.
            get { return string.Format(Commands.ImportCheckItemHistoryCommand, TypedCommand.SiteUrl, TypedCommand.KeywordName, TypedCommand.CountryCode); }
        }
    }
}
