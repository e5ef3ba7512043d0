/*
 * Manages proxies and their country links. Linking clears a proxy's existing CountryProxy rows
 * before saving the new one, and unused proxies are purged by HQL bulk delete. Other members find
 * proxies by name or address and assemble a proxy's view data with every country.
 */
using System.Linq;
using TormeNix.Core.Domain.Entities.Countries;
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Domain.Repositories.Proxies;
using TormeNix.Core.Transport.Dto.Countries;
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
            // The bulk delete runs at once against the database, so old links are gone before the
            // new one is saved, leaving this proxy with one link from here.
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


        public Proxy GetByName(string name)
        {
            return GetBy(x => x.Name == name);
        }

        public Proxy GetByAddress(string address)
        {
            return GetBy(x => x.Address == address);
        }

        public void CleanProxyCountryAssociations(int proxyId)
        {
            // HQL bulk deletes skip the session cache, so CountryProxy objects already loaded in
            // this session stay there.
            CurrentSession.CreateQuery("delete CountryProxy cp where cp.Proxy.Id = :proxyId")
                .SetParameter("proxyId", proxyId).ExecuteUpdate();
        }

        public void DeleteAllUnusedProxies()
        {
            // Removes every proxy that no check item references. The is not null filter keeps NULL
            // out of the subquery, since in SQL a NOT IN against a list holding a NULL matches no
            // rows and nothing would be deleted.
            CurrentSession.CreateQuery("delete Proxy p where p.Id not in (select ci.Proxy.Id from CheckItem ci where ci.Proxy is not null)").ExecuteUpdate();
        }

        public ProxyViewDataDto GetProxyViewData(int proxyId)
        {
            // Only one link is read; its country id, or null when the proxy has none, is returned
            // beside the full country list.
            var countryProxy = CurrentSession.QueryOver<CountryProxy>().Where(cp => cp.Proxy.Id == proxyId).Take(1).SingleOrDefault();
            return new ProxyViewDataDto
                {
                    Proxy = Mapper.Map<Proxy, ProxyDto>(GetById(proxyId)),
                    ProxyCountryId = countryProxy == null ? (int?)null : countryProxy.Country.Id,
                    Countries = CurrentSession.QueryOver<Country>().List().Select(Mapper.Map<Country, CountryDto>).ToArray()
                };
        }

        /// <summary>
        /// Only sets the properties and saves nothing here; the change reaches the database through
        /// NHibernate's change tracking at flush, if the proxy belongs to the current session.
        /// </summary>
        public void UpdateNameAndAddress(Proxy proxy, string name, string address)
        {
            proxy.Name = name;
            proxy.Address = address;
        }

        #endregion
    }
}
