/*
 * Site entity: an integer key and the site's URL.
 */
namespace TormeNix.Core.Domain.Entities.Sites
{
    public class Site : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual string Url { get; set; }
    }
}
