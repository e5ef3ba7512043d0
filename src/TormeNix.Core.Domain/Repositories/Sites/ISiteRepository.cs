/*
 * Site persistence: lookup by URL, all sites as DTOs, and changing a site's URL.
 */
using TormeNix.Core.Domain.Entities.Sites;
using TormeNix.Core.Transport.Dto.Sites;

namespace TormeNix.Core.Domain.Repositories.Sites
{
    public interface ISiteRepository : IRepository<Site, int>
    {
        Site GetByUrl(string url);
        SiteDto[] GetAllSites();
        void UpdateUrl(Site site, string siteUrl);
    }
}
