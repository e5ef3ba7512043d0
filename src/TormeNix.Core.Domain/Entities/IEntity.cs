/*
 * Common entity contract: each entity exposes a read-only identifier of type TId.
 */
namespace TormeNix.Core.Domain.Entities
{
    public interface IEntity<TId>
    {
        TId Id { get; }
    }
}
