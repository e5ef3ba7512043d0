/*
 * Link entity joining one Country to one Proxy under its own integer key; CountryProxyDto reduces
 * it to IDs.
 */
using TormeNix.Core.Domain.Entities.Countries;

namespace TormeNix.Core.Domain.Entities.Proxies
{
    public class CountryProxy : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual Country Country { get; set; }
        public virtual Proxy Proxy { get; set; }
    }
}
