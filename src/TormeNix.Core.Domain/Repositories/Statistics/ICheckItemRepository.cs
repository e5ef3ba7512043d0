/*
 * Check item persistence with a delete-all and a lookup by site, keyword and country IDs.
 */
using TormeNix.Core.Domain.Entities.Statistics;

namespace TormeNix.Core.Domain.Repositories.Statistics
{
    public interface ICheckItemRepository : IRepository<CheckItem, int>
    {
        void DeleteAll();
        CheckItem GetBySiteKeywordCountry(int siteId, int keywordId, int countryId);
    }
}
