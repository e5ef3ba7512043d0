/*
 * Proxy persistence: lookup by name or address, DTO listing and view data for one proxy, changing
 * name and address together, and managing a proxy's country links, plus bulk deletion of unused
 * proxies.
 */
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Transport.Dto.Proxies;

namespace TormeNix.Core.Domain.Repositories.Proxies
{
    public interface IProxyRepository : IRepository<Proxy, int>
    {
        Proxy GetByName(string name);
        Proxy GetByAddress(string address);
        ProxyDto[] GetAllProxies();
        void AssociateProxyWithCountry(int proxyId, int countryId);
        void CleanProxyCountryAssociations(int proxyId);
        void DeleteAllUnusedProxies();
        ProxyViewDataDto GetProxyViewData(int proxyId);
        void UpdateNameAndAddress(Proxy proxy, string name, string address);
    }
}
