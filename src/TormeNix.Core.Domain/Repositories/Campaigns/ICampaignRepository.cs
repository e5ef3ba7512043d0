/*
 * Campaign persistence beyond the generic operations: lookup by name, all campaigns as DTOs, and
 * renaming by ID.
 */
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Transport.Dto.Campaigns;

namespace TormeNix.Core.Domain.Repositories.Campaigns
{
    public interface ICampaignRepository : IRepository<Campaign, int>
    {
        Campaign GetByName(string name);
        CampaignDto[] GetAllDto();
        void UpdateName(int id, string name);
    }
}
