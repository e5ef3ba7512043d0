/*
 * Country-proxy link persistence with only the generic repository operations.
 */
using TormeNix.Core.Domain.Entities.Proxies;

namespace TormeNix.Core.Domain.Repositories.Proxies
{
    public interface ICountryProxyRepository : IRepository<CountryProxy, int>
    {
    }
}
