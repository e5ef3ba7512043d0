/*
 * Query service reached as GET /SitesService/GetAllSites, returning site DTOs.
 */
using TormeNix.Core.Transport.Dto.Sites;

namespace TormeNix.Server.ServiceContracts.QueryServices
{
    public interface ISitesService
    {
        SiteDto[] GetAllSites();
    }
}
