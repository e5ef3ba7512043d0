/*
 * Keyword persistence beyond the generic operations: lookup by name, all keywords as DTOs, and
 * renaming by ID.
 */
using TormeNix.Core.Domain.Entities.Keywords;
using TormeNix.Core.Transport.Dto.Keywords;

namespace TormeNix.Core.Domain.Repositories.Keywords
{
    public interface IKeywordRepository : IRepository<Keyword, int>
    {
        Keyword GetByName(string name);
        KeywordDto[] GetAllDto();
        void UpdateName(int id, string name);
    }
}
