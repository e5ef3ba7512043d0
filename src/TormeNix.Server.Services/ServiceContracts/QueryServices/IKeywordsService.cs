/*
 * Query service reached over GET /KeywordsService/{method}: one keyword by name, or all.
 */
using TormeNix.Core.Transport.Dto.Keywords;

namespace TormeNix.Server.ServiceContracts.QueryServices
{
    public interface IKeywordsService
    {
        KeywordDto GetByName(string name);
        KeywordDto[] GetAll();
    }
}
