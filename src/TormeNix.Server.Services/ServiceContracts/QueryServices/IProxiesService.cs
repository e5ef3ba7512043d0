/*
 * Query service over GET /ProxiesService/{method}: one proxy's view data, or all proxies.
 */
using TormeNix.Core.Transport.Dto.Proxies;

namespace TormeNix.Server.ServiceContracts.QueryServices
{
    public interface IProxiesService
    {
        ProxyViewDataDto GetProxyViewData(int proxyId);
        ProxyDto[] GetAllProxies();
    }
}
