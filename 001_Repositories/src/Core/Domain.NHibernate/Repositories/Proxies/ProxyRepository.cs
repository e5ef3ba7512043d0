using System.Linq;
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Domain.Repositories.Proxies;
using TormeNix.Core.Transport.Dto.Proxies;
using AutoMapper;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Proxies
{
    public partial class ProxyRepository : NHibernateRepository<Proxy, int>, IProxyRepository
    {
        public ProxyRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region IProxyRepository Members

        public void AssociateProxyWithCountry(int proxyId, int countryId)
        {
            CleanProxyCountryAssociations(proxyId);
            var proxy = GetById(proxyId);
            var country = CurrentSession.Get<Entities.Countries.Country>(countryId);
            var countryProxy = new CountryProxy {Country = country, Proxy = proxy};

            CurrentSession.Save(countryProxy);
        }

        public ProxyDto[] GetAllProxies()
        {
            var allProxies = CurrentSession.QueryOver<Proxy>().List();
            return allProxies.Select(Mapper.Map<Proxy, ProxyDto>).ToArray();
        }

        #endregion
    }
}
