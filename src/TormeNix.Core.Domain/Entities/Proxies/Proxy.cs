/*
 * Proxy entity holding a proxy server's name, host address, port, login, password and free-text
 * description; ProxyDto mirrors every one of these fields.
 */
namespace TormeNix.Core.Domain.Entities.Proxies
{
    public class Proxy : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Address { get; set; }
        public virtual int Port { get; set; }
        public virtual string Login { get; set; }
        public virtual string Password { get; set; }
        public virtual string Description { get; set; }
    }
}
