/*
 * Serializable request command that identifies a proxy by both its integer id and its name.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Proxies
{
    [Serializable]
    public class DeleteProxyCommand : BaseCommand
    {
        public int ProxyId { get; set; }
        public string ProxyName { get; set; }
    }
}
