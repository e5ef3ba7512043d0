/*
 * Persists sites and keeps their URLs unique. Save and UpdateUrl query for the URL first and throw
 * SiteWithSameUrlAlreadyExistsErrorException when any site already holds it.
 */
using System.Linq;
using TormeNix.Core.Domain.Entities.Sites;
using TormeNix.Core.Domain.Exceptions.ErrorExceptions.Sites;
using TormeNix.Core.Domain.Repositories.Sites;
using TormeNix.Core.Transport.Dto.Sites;
using AutoMapper;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Sites
{
    public partial class SiteRepository : NHibernateRepository<Site, int>, ISiteRepository
    {
        public SiteRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region ISiteRepository Members

        public override void Save(Site site)
        {
            var foundSite = GetByUrl(site.Url);
            if (foundSite != null)
            {
                throw new SiteWithSameUrlAlreadyExistsErrorException(site.Url);
            }

            base.Save(site);
        }

        public SiteDto[] GetAllSites()
        {
            // Loads every site, then maps each one to a SiteDto in memory.
            var allSites = CurrentSession.QueryOver<Site>().List();
			return allSites.Select(Mapper.Map<Site, SiteDto>).ToArray();
        }

        public void UpdateUrl(Site site, string siteUrl)
        {
            // The URL must be free across all sites, this one included, so setting a site's
            // current URL again also throws.
            var foundSite = GetByUrl(siteUrl);
            if (foundSite != null)
            {
                throw new SiteWithSameUrlAlreadyExistsErrorException(siteUrl);
            }
            // The entity is changed only after the check passes, so a rejected URL leaves it as it
            // was.
            site.Url = siteUrl;
            Update(site);
        }


        public Site GetByUrl(string url)
        {
            return GetBy(x => x.Url == url);
        }

        #endregion
    }
}
