/*
 * Stores the links between countries and proxies using only the shared NHibernate operations, with
 * no queries of its own.
 */
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Domain.Repositories.Proxies;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Proxies
{
    public class CountryProxyRepository : NHibernateRepository<CountryProxy, int>, ICountryProxyRepository
    {
        public CountryProxyRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }
    }
}
