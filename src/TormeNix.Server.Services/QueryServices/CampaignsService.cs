/*
 * Read-only campaign queries. A lookup by name is mapped from entity to DTO with AutoMapper, while
 * the full list comes from the repository already in DTO form.
 */
namespace TormeNix.Server.Services.QueryServices {
    using AutoMapper;
    using Core.Domain.Repositories.Campaigns;
    using Core.Transport.Dto.Campaigns;
    using ServiceContracts.QueryServices;

    public class CampaignsService : ICampaignsService {
        public ICampaignRepository CampaignRepository { get; set; }

        #region ICampaignsService Members

        public CampaignDto GetByName(string name) {
            return Mapper.Map<CampaignDto>(CampaignRepository.GetByName(name));
        }

        public CampaignDto[] GetAll() {
            return CampaignRepository.GetAllDto();
        }

        #endregion
    }
}
