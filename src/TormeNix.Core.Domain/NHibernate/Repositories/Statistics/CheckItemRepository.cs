/*
 * Handles check items: finds one by its site, keyword and country ids, and bulk-deletes all check
 * items together with their statistics.
 */
using TormeNix.Core.Domain.Entities.Statistics;
using TormeNix.Core.Domain.Repositories.Statistics;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Statistics
{
    public class CheckItemRepository : NHibernateRepository<CheckItem, int>, ICheckItemRepository
    {
        public CheckItemRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region ICheckItemRepository Members

        public void DeleteAll()
        {
            // Clearing LastStat first leaves no check item pointing at a statistic. Statistics go
            // before check items because each statistic refers to one, so neither delete meets a
            // remaining reference.
            CurrentSession.CreateQuery("update CheckItem ci set ci.LastStat=null").ExecuteUpdate();
            CurrentSession.CreateQuery("delete Statistic s").ExecuteUpdate();
            CurrentSession.CreateQuery("delete CheckItem ci").ExecuteUpdate();
        }


        public CheckItem GetBySiteKeywordCountry(int siteId, int keywordId, int countryId)
        {
            return GetBy(ci => ci.Site.Id == siteId && ci.Keyword.Id == keywordId && ci.Country.Id == countryId);
        }

        #endregion
    }
}
