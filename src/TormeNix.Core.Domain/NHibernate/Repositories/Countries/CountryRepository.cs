/*
 * Gives countries the shared NHibernate operations plus a lookup by code, which returns a country
 * whose Code equals the argument, or null when none does.
 */
using TormeNix.Core.Domain.Entities.Countries;
using TormeNix.Core.Domain.Repositories.Countries;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Countries
{
    public class CountryRepository : NHibernateRepository<Country, int>, ICountryRepository
    {
        public CountryRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region ICountryRepository Members

        public Country GetByCode(string code)
        {
            return GetBy(x => x.Code == code);
        }

        #endregion
    }
}
