/*
 * Country-proxy link as plain IDs; CoreMapper flattens Country.Id and Proxy.Id into CountryId and
 * ProxyId.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Proxies
{
    [Serializable]
    public class CountryProxyDto
    {
        public int Id { get; set; }
        public int CountryId { get; set; }
        public int ProxyId { get; set; }
    }
}
