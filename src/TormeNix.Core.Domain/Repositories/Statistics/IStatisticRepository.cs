/*
 * Statistic persistence offering each query that IStatisticsService declares, plus comment
 * editing. The queries cover full view data for all items or one item, flat rows, comment history,
 * date-range history, single or multi-item reports, and resolving a check item ID from site,
 * keyword and country.
 */
using System;
using System.Collections.Generic;
using TormeNix.Core.Domain.Entities.Statistics;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Core.Domain.Repositories.Statistics
{
    public interface IStatisticRepository : IRepository<Statistic, int>
    {
        StatisticViewDataDto GetFullStatisticViewData();
        StatisticViewDataDto GetFullStatisticViewData(int checkItemId);
        void UpdateComment(int statisticId, string comment);
        StatHistoryReportDto[] GetStatReports(IEnumerable<int> selectedStatisticsIds, DateTime startDate, DateTime endDate);
        StatHistoryReportDto GetStatReport(int checkItemId, DateTime startDate, DateTime endDate);
        StatisticFullDataDto GetFullFlatStatistics();
        StatHistoryCommentDto[] GetStatHistoryComments(int checkItemId);
        StatHistoryDto[] GetStatHistory(int checkItemId, DateTime startDate, DateTime endDate);
        int GetCheckItemId(int siteId, int keywordId, int countryId);
    }
}
