/*
 * Read-only statistics service that forwards each query unchanged to the statistic repository,
 * which builds the DTOs; no filtering, mapping or validation happens here. The queries cover full
 * statistics, per-check-item history, comments and reports over a date range, and finding a check
 * item id from its site, keyword and country.
 */
namespace TormeNix.Server.Services.QueryServices {
    using System.Collections.Generic;
    using System;
    using Core.Domain.Repositories.Statistics;
    using Core.Transport.Dto.Statistics;
    using ServiceContracts.QueryServices;

    public class StatisticsService : IStatisticsService {
        public IStatisticRepository StatisticRepository { get; set; }

        #region IStatisticsService Members

        public StatisticFullDataDto GetFullFlatStatistics() {
            return StatisticRepository.GetFullFlatStatistics();
        }

        public StatisticViewDataDto GetFullStatisticViewData() {
            return StatisticRepository.GetFullStatisticViewData();
        }

        /// <summary>
        /// Overload of the method above, limited to one check item.
        /// </summary>
        public StatisticViewDataDto GetFullStatisticViewData(int checkItemId) {
            return StatisticRepository.GetFullStatisticViewData(checkItemId);
        }

        public StatHistoryCommentDto[] GetStatHistoryComments(int checkItemId) {
            return StatisticRepository.GetStatHistoryComments(checkItemId);
        }

        public StatHistoryDto[] GetStatHistory(int checkItemId, DateTime startDate, DateTime endDate) {
            return StatisticRepository.GetStatHistory(checkItemId, startDate, endDate);
        }

        public StatHistoryReportDto GetStatReport(int checkItemId, DateTime startDate, DateTime endDate) {
            return StatisticRepository.GetStatReport(checkItemId, startDate, endDate);
        }

        /// <summary>
        /// Batch form of GetStatReport, using one date range for all the selected ids.
        /// </summary>
        public StatHistoryReportDto[] GetStatReports(IEnumerable<int> selectedStatisticIds, DateTime startDate, DateTime endDate) {
            return StatisticRepository.GetStatReports(selectedStatisticIds, startDate, endDate);
        }

        /// <summary>
        /// The repository resolves which check item matches this site, keyword and country
        /// combination.
        /// </summary>
        public int GetCheckItemId(int siteId, int keywordId, int countryId) {
            return StatisticRepository.GetCheckItemId(siteId, keywordId, countryId);
        }
        #endregion
    }
}
