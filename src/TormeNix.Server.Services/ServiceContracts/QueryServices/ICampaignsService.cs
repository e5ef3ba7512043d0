/*
 * Query service reached over GET /CampaignsService/{method}: one campaign by name, or all.
 */
using TormeNix.Core.Transport.Dto.Campaigns;

namespace TormeNix.Server.ServiceContracts.QueryServices
{
    public interface ICampaignsService
    {
        CampaignDto GetByName(string name);
        CampaignDto[] GetAll();
    }
}
