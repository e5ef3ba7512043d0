/*
 * Command that addresses an existing proxy by ProxyId with new field values; AssociatedCountryId
 * is nullable, so a command may carry no country.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Proxies
{
    [Serializable]
    public class UpdateProxyCommand : BaseCommand
    {
        public int ProxyId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Description { get; set; }
        public int? AssociatedCountryId { get; set; }
    }
}
