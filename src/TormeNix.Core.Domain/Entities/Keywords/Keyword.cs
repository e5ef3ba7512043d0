/*
 * Keyword entity: an integer key and the keyword text as Name.
 */
namespace TormeNix.Core.Domain.Entities.Keywords
{
    public class Keyword : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
    }
}
