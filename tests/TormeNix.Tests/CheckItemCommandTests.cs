/*
 * Drives check-item and statistic commands through the shared host and reads the results back
 * through the statistics, keyword, site and country queries. NewCheckItem imports a check item
 * under a fresh site URL and returns its flat statistic row, which most tests start from.
 * FlatStatistic, CheckItem and History each read one view of that item, either by site URL or by
 * check item id. SaveRanks records one rank check; several tests save ranks at three fixed dates,
 * sometimes out of order, to see how changes and date windows are computed. The database is shared
 * across the host collection, so every test creates its own uniquely named rows.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TormeNix.Core.Transport.Commands.Request.Campaigns;
using TormeNix.Core.Transport.Commands.Request.Keywords;
using TormeNix.Core.Transport.Commands.Request.Sites;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Core.Transport.Dto.Campaigns;
using TormeNix.Core.Transport.Dto.Countries;
using TormeNix.Core.Transport.Dto.Keywords;
using TormeNix.Core.Transport.Dto.Sites;
using TormeNix.Core.Transport.Dto.Statistics;
using Xunit;

namespace TormeNix.Tests
{
    /// <summary>
    /// Check item and statistic commands, read back through StatisticsService.
    /// </summary>
    [Collection("host")]
    public class CheckItemCommandTests
    {
        /// <summary>
        /// Three check dates in month order within one year, each at midnight; tests compare them
        /// for exact equality with dates read back from the server.
        /// </summary>
        private static readonly DateTime January = new DateTime(2026, 1, 10);
        private static readonly DateTime June = new DateTime(2026, 6, 10);
        private static readonly DateTime December = new DateTime(2026, 12, 10);
        /// <summary>
        /// Shared by every class in the host collection, so rows left by other tests are visible
        /// here too.
        /// </summary>
        private readonly HostFixture host;

        public CheckItemCommandTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Finds the flat statistic row for one site URL among all rows. It returns null once the
        /// check item is gone, and would throw if two rows shared the URL, which Unique site URLs
        /// prevent.
        /// </summary>
        private async Task<StatisticFlatDto> FlatStatistic(string siteUrl)
        {
            var data = await host.Query<StatisticFullDataDto>("/StatisticsService/GetFullFlatStatistics");
            return data.Statistics.SingleOrDefault(s => s.SiteUrl == siteUrl);
        }

        /// <summary>
        /// Imports a check item for a new keyword and site in the US, optionally under a campaign,
        /// and reads back its row. The import creates the keyword, site and campaign by name
        /// itself, so no earlier save commands are needed.
        /// </summary>
        private async Task<StatisticFlatDto> NewCheckItem(string campaign = null)
        {
            var siteUrl = HostFixture.Unique("http://site");
            await host.ExecuteSuccessfully(new ImportCheckItemCommand { KeywordName = HostFixture.Unique("keyword"), SiteUrl = siteUrl, CountryCode = "US", Campaign = campaign });
            return await FlatStatistic(siteUrl);
        }

        /// <summary>
        /// Loads the full view data for one check item id and keeps only its check item part.
        /// </summary>
        private async Task<CheckItemDto> CheckItem(int checkItemId)
        {
            return (await host.Query<StatisticViewDataDto>("/StatisticsService/GetFullStatisticViewData?checkItemId=" + checkItemId)).CheckItem;
        }

        /// <summary>
        /// The default bounds span a range wide enough to hold every saved statistic; tests narrow
        /// them to check the date filter.
        /// </summary>
        private Task<StatHistoryDto[]> History(int checkItemId, string startDate = "2000-01-01", string endDate = "2100-01-01")
        {
            return host.Query<StatHistoryDto[]>($"/StatisticsService/GetStatHistory?checkItemId={checkItemId}&startDate={startDate}&endDate={endDate}");
        }

        /// <summary>
        /// Records one Google and one Bing position for the check item at the given date. Each call
        /// adds a statistic that the next one's change values are measured against.
        /// </summary>
        private Task SaveRanks(int checkItemId, int google, int bing, DateTime checkDate)
        {
            return host.ExecuteSuccessfully(new SaveNewStatRanksCommand { CheckItemId = checkItemId, GooglePosition = google, BingPosition = bing, CheckDate = checkDate });
        }

        [Fact]
        public async Task SaveCheckItemCommandSavesCheckItem()
        {
            var keyword = HostFixture.Unique("keyword");
            var url = HostFixture.Unique("http://site");
            await host.ExecuteSuccessfully(new SaveKeywordCommand { KeywordName = keyword }, new SaveSiteCommand { SiteUrl = url });
            // SaveCheckItemCommand takes ids rather than names, so the keyword, site and US
            // country ids are looked up first.
            var keywordId = (await host.Query<KeywordDto>("/KeywordsService/GetByName?name=" + keyword)).Id;
            var siteId = (await host.Query<SiteDto[]>("/SitesService/GetAllSites")).Single(s => s.Url == url).Id;
            var countries = await host.Query<CountryDto[]>("/CountriesService/GetAllCountries");
            var us = countries.Single(c => c.Code == "US").Id;

            await host.ExecuteSuccessfully(new SaveCheckItemCommand { KeywordId = keywordId, SiteId = siteId, CountryId = us, GetGoogleRank = true, NotificationTresholdTop = 5 });

            // The new check item's id is found by its site, keyword and country triple.
            var id = await host.Query<int>($"/StatisticsService/GetCheckItemId?siteId={siteId}&keywordId={keywordId}&countryId={us}");
            var checkItem = await CheckItem(id);
            Assert.Equal(keywordId, checkItem.KeywordId);
            Assert.True(checkItem.GetGoogleRank);
            Assert.Equal(5, checkItem.NotificationTresholdTop);
            var gb = countries.Single(c => c.Code == "GB").Id;
            // A triple with no check item, here the same site and keyword in GB, answers 0 rather
            // than an error.
            Assert.Equal(0, await host.Query<int>($"/StatisticsService/GetCheckItemId?siteId={siteId}&keywordId={keywordId}&countryId={gb}"));
        }

        [Fact]
        public async Task ImportCheckItemCommandCreatesKeywordSiteAndCampaign()
        {
            var campaign = HostFixture.Unique("campaign");

            var statistic = await NewCheckItem(campaign);

            Assert.Equal(campaign, statistic.CampaignName);
            // The US country maps to the Google top-level domain com. An import turns on both
            // Google and Bing ranking and leaves the item unmarked.
            Assert.Equal("com", statistic.GoogleTopLevelDomain);
            Assert.True(statistic.GetGoogleRank && statistic.GetBingRank && !statistic.MarkedForCheck);
            // The keyword named in the import now exists as a keyword of its own.
            Assert.NotNull(await host.Query<KeywordDto>("/KeywordsService/GetByName?name=" + statistic.KeywordName));
        }

        [Fact]
        public async Task UpdateCheckItemCommandUpdatesCheckItem()
        {
            var statistic = await NewCheckItem();
            var campaign = HostFixture.Unique("campaign");
            await host.ExecuteSuccessfully(new SaveCampaignCommand { CampaignName = campaign });
            var campaignId = (await host.Query<CampaignDto>("/CampaignsService/GetByName?name=" + campaign)).Id;

            // The update replaces every field. GetBingRank is left unset here, so it ends false
            // even though the import set it true.
            await host.ExecuteSuccessfully(new UpdateCheckItemCommand
                {
                    CheckItemId = statistic.CheckItemId, KeywordId = statistic.KeywordId, SiteId = statistic.SiteId, CountryId = statistic.CountryId,
                    CampaignId = campaignId, GetGoogleRank = true, MarkedForCheck = true, NotificationTresholdBottom = 50
                });

            var checkItem = await CheckItem(statistic.CheckItemId);
            Assert.Equal(campaignId, checkItem.CampaignId);
            Assert.True(checkItem.MarkedForCheck);
            Assert.False(checkItem.GetBingRank);
            Assert.Equal(50, checkItem.NotificationTresholdBottom);
        }

        [Fact]
        public async Task SetCheckItemFavoriteFlagCommandMarksCheckItem()
        {
            var statistic = await NewCheckItem();
            // The favorite flag is stored as MarkedForCheck, the same field UpdateCheckItemCommand
            // sets.
            await host.ExecuteSuccessfully(new SetCheckItemFavoriteFlagCommand { CheckItemId = statistic.CheckItemId, MarkedForCheck = true });
            Assert.True((await CheckItem(statistic.CheckItemId)).MarkedForCheck);
        }

        [Fact]
        public async Task SaveNewStatRanksCommandComputesChangesAgainstLastStatistic()
        {
            var statistic = await NewCheckItem();

            // The first statistic has nothing to compare with, so its change is null.
            await SaveRanks(statistic.CheckItemId, 10, 20, January);
            var first = await FlatStatistic(statistic.SiteUrl);
            Assert.Equal(10, first.GoogleRank);
            Assert.Null(first.GoogleRankChange);

            // Change is the new position minus the previous one: Google 7 - 10 = -3, Bing 25 - 20
            // = 5.
            await SaveRanks(statistic.CheckItemId, 7, 25, June);

            var last = await FlatStatistic(statistic.SiteUrl);
            Assert.Equal(7, last.GoogleRank);
            Assert.Equal(-3, last.GoogleRankChange);
            Assert.Equal(5, last.BingRankChange);
            // The last rank check date follows the newest statistic.
            Assert.Equal(June, last.LastRankCheck);
        }

        [Fact]
        public async Task ImportCheckItemHistoryCommandAddsStatistic()
        {
            var statistic = await NewCheckItem();

            // The import names the check item by keyword, site URL and country code instead of its
            // id. It adds a statistic with the given position, change and comment.
            await host.ExecuteSuccessfully(new ImportCheckItemHistoryCommand
                {
                    KeywordName = statistic.KeywordName, SiteUrl = statistic.SiteUrl, CountryCode = "US",
                    GooglePosition = 4, GoogleChange = 1, Comment = "imported", CheckDate = January
                });

            // History over the default wide range holds exactly the one imported statistic, since
            // no ranks were saved before.
            var imported = Assert.Single(await History(statistic.CheckItemId));
            Assert.Equal(4, imported.GooglePosition);
            Assert.Equal("imported", imported.Comment);
        }

        [Fact]
        public async Task UpdateStatsHistoryCommentsCommandSetsComments()
        {
            var statistic = await NewCheckItem();
            await SaveRanks(statistic.CheckItemId, 1, 2, January);
            var path = "/StatisticsService/GetStatHistoryComments?checkItemId=" + statistic.CheckItemId;
            // The saved statistic's id is read from the comments query, because the update command
            // targets statistics by id.
            var statisticId = Assert.Single(await host.Query<StatHistoryCommentDto[]>(path)).StatisticId;

            await host.ExecuteSuccessfully(new UpdateStatsHistoryCommentsCommand { StatComments = new[] { new StatCommentDto { StatisticId = statisticId, Comment = "checked" } } });

            var comment = Assert.Single(await host.Query<StatHistoryCommentDto[]>(path));
            Assert.Equal("checked", comment.Comment);
            // The comment row keeps the check date of its statistic.
            Assert.Equal(January, comment.DateTime);
        }

        [Fact]
        public async Task DeleteCheckItemCommandDeletesCheckItemWithItsStatistics()
        {
            var statistic = await NewCheckItem();
            await SaveRanks(statistic.CheckItemId, 1, 2, January);

            await host.ExecuteSuccessfully(new DeleteCheckItemCommand { CheckItemId = statistic.CheckItemId });

            // Both the flat row and the stored history are gone, so statistics are removed
            // together with their check item.
            Assert.Null(await FlatStatistic(statistic.SiteUrl));
            Assert.Empty(await History(statistic.CheckItemId));
        }

        [Fact]
        public async Task DeleteAllCheckItemsCommandDeletesEveryCheckItem()
        {
            var statistic = await NewCheckItem();
            await SaveRanks(statistic.CheckItemId, 1, 2, January);
            await NewCheckItem();

            // This removes check items created by any test in the collection, not only these two,
            // so the flat list ends empty.
            await host.ExecuteSuccessfully(new DeleteAllCheckItemsCommand());

            Assert.Empty((await host.Query<StatisticFullDataDto>("/StatisticsService/GetFullFlatStatistics")).Statistics);
        }

        [Fact]
        public async Task GetFullStatisticViewDataWithoutCheckItemListsEverything()
        {
            var statistic = await NewCheckItem();

            // Without checkItemId the view data has no check item, but it still lists all sites
            // and countries.
            var viewData = await host.Query<StatisticViewDataDto>("/StatisticsService/GetFullStatisticViewData");

            Assert.Null(viewData.CheckItem);
            Assert.Contains(viewData.Sites, s => s.Id == statistic.SiteId);
            Assert.Contains(viewData.Countries, c => c.Code == "US");
        }

        [Fact]
        public async Task StatHistoryAndReportsKeepStatisticsBetweenDatesOldestFirst()
        {
            var statistic = await NewCheckItem();
            var other = await NewCheckItem();
            // Ranks are saved out of date order, so an oldest-first result shows the server sorts
            // by check date rather than by insertion.
            await SaveRanks(statistic.CheckItemId, 6, 6, June);
            await SaveRanks(statistic.CheckItemId, 1, 1, January);
            await SaveRanks(statistic.CheckItemId, 12, 12, December);
            // The window covers the first two dates and leaves out the last.
            var dates = "&startDate=2026-01-01&endDate=2026-07-01";

            Assert.Equal(new[] { January, June }, (await History(statistic.CheckItemId, "2026-01-01", "2026-07-01")).Select(h => h.CheckDate));
            var report = await host.Query<StatHistoryReportDto>("/StatisticsService/GetStatReport?checkItemId=" + statistic.CheckItemId + dates);
            Assert.Equal(statistic.SiteUrl, report.SiteUrl);
            Assert.Equal(statistic.KeywordName, report.KeywordName);
            // The report's positions follow the same window and order: 1 from the earliest check,
            // then 6.
            Assert.Equal(new int?[] { 1, 6 }, report.Positions.Select(p => p.GooglePosition));
            // Reports come back in the order the ids are given, with the other item first. Having
            // no statistics, that item's positions list is empty.
            var reports = await host.Query<StatHistoryReportDto[]>(
                $"/StatisticsService/GetStatReports?selectedStatisticIds={other.CheckItemId}&selectedStatisticIds={statistic.CheckItemId}" + dates);
            Assert.Equal(new[] { other.SiteUrl, statistic.SiteUrl }, reports.Select(r => r.SiteUrl));
            Assert.Empty(reports[0].Positions);
        }
    }
}
