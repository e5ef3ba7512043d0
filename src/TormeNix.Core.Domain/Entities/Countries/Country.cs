/*
 * Country entity: integer key, code, name, and the Google top-level domain that CoreMapper copies
 * into flat statistics rows.
 */
namespace TormeNix.Core.Domain.Entities.Countries
{
    public class Country : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
        public virtual string GoogleTopLevelDomain { get; set; }
    }
}
