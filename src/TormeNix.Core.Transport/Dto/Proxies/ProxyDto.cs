/*
 * Serializable copy of every Proxy field, password included, which CoreMapper produces and
 * GetAllProxies returns.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Proxies
{
    [Serializable]
    public class ProxyDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Description { get; set; }
    }
}
