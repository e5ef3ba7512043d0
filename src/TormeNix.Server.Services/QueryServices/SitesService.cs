/*
 * Passes a request for all sites straight to the site repository, which returns them already as
 * DTOs.
 */
namespace TormeNix.Server.Services.QueryServices {
    using Core.Domain.Repositories.Sites;
    using Core.Transport.Dto.Sites;
    using ServiceContracts.QueryServices;

    public class SitesService : ISitesService {
        public ISiteRepository SiteRepository { get; set; }

        #region ISitesService Members

        public SiteDto[] GetAllSites() {
            return SiteRepository.GetAllSites();
        }

        #endregion
    }
}
