/*
 * Builds transfer objects for the statistics screens and reports. Statistics belong to check
 * items, and each check item ties a site, keyword and country together. The report and history
 * methods fetch one check item's statistics through GetStatistics, ordered by check date, and map
 * them with AutoMapper. The view-data methods load every keyword, site, country, proxy, country
 * link and campaign in full, one query per list. UpdateComment is the only write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Domain.Entities.Countries;
using TormeNix.Core.Domain.Entities.Keywords;
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Domain.Entities.Sites;
using TormeNix.Core.Domain.Entities.Statistics;
using TormeNix.Core.Domain.Exceptions.ErrorExceptions.Statistics;
using TormeNix.Core.Domain.Repositories.Statistics;
using TormeNix.Core.Transport.Dto.Campaigns;
using TormeNix.Core.Transport.Dto.Countries;
using TormeNix.Core.Transport.Dto.Keywords;
using TormeNix.Core.Transport.Dto.Proxies;
using TormeNix.Core.Transport.Dto.Sites;
using TormeNix.Core.Transport.Dto.Statistics;
using AutoMapper;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Statistics
{
    public partial class StatisticRepository : NHibernateRepository<Statistic, int>, IStatisticRepository
    {
        public StatisticRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region IStatisticRepository Members

        public StatisticViewDataDto GetFullStatisticViewData()
        {
            // CheckItem is left null, and every other list holds all rows of its table.
            return new StatisticViewDataDto
                {
                    CheckItem = null,
                    Keywords = CurrentSession.QueryOver<Keyword>().List().Select(Mapper.Map<Keyword, KeywordDto>).ToArray(),
                    Sites = CurrentSession.QueryOver<Site>().List().Select(Mapper.Map<Site, SiteDto>).ToArray(),
                    Countries = CurrentSession.QueryOver<Country>().List().Select(Mapper.Map<Country, CountryDto>).ToArray(),
                    Proxies = CurrentSession.QueryOver<Proxy>().List().Select(Mapper.Map<Proxy, ProxyDto>).ToArray(),
                    CountryProxies = CurrentSession.QueryOver<CountryProxy>().List().Select(Mapper.Map<CountryProxy, CountryProxyDto>).ToArray(),
                    Campaigns = CurrentSession.QueryOver<Campaign>().List().Select(Mapper.Map<Campaign, CampaignDto>).ToArray()
                };
        }

        /// <summary>
        /// Fills the same lists as the parameterless overload, plus the mapped check item for the
        /// given id. It is read with Get, so an unknown id hands a null entity to the mapper.
        /// </summary>
        public StatisticViewDataDto GetFullStatisticViewData(int checkItemId)
        {
            return new StatisticViewDataDto
                {
                    CheckItem = Mapper.Map<CheckItem, CheckItemDto>(CurrentSession.Get<CheckItem>(checkItemId)),
                    Keywords = CurrentSession.QueryOver<Keyword>().List().Select(Mapper.Map<Keyword, KeywordDto>).ToArray(),
                    Sites = CurrentSession.QueryOver<Site>().List().Select(Mapper.Map<Site, SiteDto>).ToArray(),
                    Countries = CurrentSession.QueryOver<Country>().List().Select(Mapper.Map<Country, CountryDto>).ToArray(),
                    Proxies = CurrentSession.QueryOver<Proxy>().List().Select(Mapper.Map<Proxy, ProxyDto>).ToArray(),
                    CountryProxies = CurrentSession.QueryOver<CountryProxy>().List().Select(Mapper.Map<CountryProxy, CountryProxyDto>).ToArray(),
                    Campaigns = CurrentSession.QueryOver<Campaign>().List().Select(Mapper.Map<Campaign, CampaignDto>).ToArray()
                };
        }

        public void UpdateComment(int statisticId, string comment)
        {
            // Get returns null for an unknown id, and that case is turned into
            // StatHistoryNotExistsErrorException.
            var statisticItem = GetById(statisticId);
            if (statisticItem == null)
            {
                throw new StatHistoryNotExistsErrorException();
            }
            statisticItem.Comment = comment;
            Update(statisticItem);
        }

        public StatHistoryReportDto[] GetStatReports(IEnumerable<int> selectedStatisticsIds, DateTime startDate, DateTime endDate)
        {
            List<StatHistoryReportDto> statReports = new List<StatHistoryReportDto>();

            // Each id is used as a check item id. Reports keep the input order, a repeated id
            // gives a repeated report, and every id costs its own queries.
            foreach (int selectedCheckItemId in selectedStatisticsIds)
            {
                statReports.Add(GetStatReport(selectedCheckItemId, startDate, endDate));
            }

            return statReports.ToArray();
        }


        public StatHistoryReportDto GetStatReport(int checkItemId, DateTime startDate, DateTime endDate)
        {
            // The check item must exist, because Get returns null for an unknown id and reading
            // Site would then throw. Positions holds only statistics inside the date range, oldest
            // first.
            var checkItem = CurrentSession.Get<CheckItem>(checkItemId);
            return new StatHistoryReportDto
                {
                    CheckItemId = checkItemId,
                    SiteUrl = checkItem.Site.Url,
                    KeywordName = checkItem.Keyword.Name,
                    Positions = GetStatistics(checkItemId, startDate, endDate).Select(Mapper.Map<Statistic, StatHistoryPositionDto>).ToArray()
                };
        }

        public StatHistoryDto[] GetStatHistory(int checkItemId, DateTime startDate, DateTime endDate)
        {
            return GetStatistics(checkItemId, startDate, endDate).Select(Mapper.Map<Statistic, StatHistoryDto>).ToArray();
        }

        public StatHistoryCommentDto[] GetStatHistoryComments(int checkItemId)
        {
            // Unlike GetStatHistory there is no date filter: every statistic of the check item is
            // returned, oldest first.
            return CurrentSession.QueryOver<Statistic>().Where(s => s.CheckItem.Id == checkItemId).OrderBy(s => s.CheckDate).Asc.List()
                .Select(Mapper.Map<Statistic, StatHistoryCommentDto>).ToArray();
        }

        public StatisticFullDataDto GetFullFlatStatistics()
        {
            // Statistics holds one flat row per check item, whatever number of statistics each
            // has.
            return new StatisticFullDataDto
                {
                    Statistics = CurrentSession.QueryOver<CheckItem>().List().Select(Mapper.Map<CheckItem, StatisticFlatDto>).ToArray(),
                    Proxies = CurrentSession.QueryOver<Proxy>().List().Select(Mapper.Map<Proxy, ProxyDto>).ToArray(),
                    Campaigns = CurrentSession.QueryOver<Campaign>().List().Select(Mapper.Map<Campaign, CampaignDto>).ToArray()
                };
        }

        public int GetCheckItemId(int siteId, int keywordId, int countryId)
        {
            // Projects only the Id column; when nothing matches, SingleOrDefault<int> yields 0,
            // the default for int, rather than null.
            return CurrentSession.QueryOver<CheckItem>()
                .Where(ci => ci.Site.Id == siteId && ci.Keyword.Id == keywordId && ci.Country.Id == countryId)
                .Select(ci => ci.Id).Take(1).SingleOrDefault<int>();
        }

        private IEnumerable<Statistic> GetStatistics(int checkItemId, DateTime startDate, DateTime endDate)
        {
            // Both bounds are inclusive and compare full date and time. With start and end both at
            // midnight of the same day, only statistics stamped exactly at that midnight match.
            return CurrentSession.QueryOver<Statistic>()
                .Where(s => s.CheckItem.Id == checkItemId && s.CheckDate >= startDate && s.CheckDate <= endDate)
                .OrderBy(s => s.CheckDate).Asc.List();
        }

        #endregion
    }
}
