/*
 * Statistics query service called through the GET route, which picks overloads by query names:
 * GetFullStatisticViewData with checkItemId selects the one-item overload. Dates parse with the
 * invariant culture, and selectedStatisticIds takes repeated query values.
 */
using System;
using System.Collections.Generic;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Server.ServiceContracts.QueryServices
{
    public interface IStatisticsService
    {
        StatisticFullDataDto GetFullFlatStatistics();
        StatisticViewDataDto GetFullStatisticViewData();
        StatisticViewDataDto GetFullStatisticViewData(int checkItemId);
        StatHistoryCommentDto[] GetStatHistoryComments(int checkItemId);
        StatHistoryDto[] GetStatHistory(int checkItemId, DateTime startDate, DateTime endDate);
        StatHistoryReportDto GetStatReport(int checkItemId, DateTime startDate, DateTime endDate);
        StatHistoryReportDto[] GetStatReports(IEnumerable<int> selectedStatisticIds, DateTime startDate, DateTime endDate);
        int GetCheckItemId(int siteId, int keywordId, int countryId);
    }
}
