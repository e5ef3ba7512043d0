/*
 * Read-only keyword queries. A lookup by name is mapped from entity to DTO with AutoMapper, while
 * the full list comes back from the repository already as DTOs.
 */
namespace TormeNix.Server.Services.QueryServices {
    using AutoMapper;
    using Core.Domain.Repositories.Keywords;
    using Core.Transport.Dto.Keywords;
    using ServiceContracts.QueryServices;

    public class KeywordsService : IKeywordsService {
        public IKeywordRepository KeywordRepository { get; set; }

        #region IKeywordsService Members

        public KeywordDto GetByName(string name) {
            return Mapper.Map<KeywordDto>(KeywordRepository.GetByName(name));
        }

        public KeywordDto[] GetAll() {
            return KeywordRepository.GetAllDto();
        }

        #endregion
    }
}
