/*
 * Campaign entity: an integer key and a name, nothing more.
 */
namespace TormeNix.Core.Domain.Entities.Campaigns
{
    public class Campaign : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
    }
}
