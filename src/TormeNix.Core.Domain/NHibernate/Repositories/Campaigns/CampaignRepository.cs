/*
 * Persists campaigns through the shared NHibernate base and keeps campaign names unique. Inserting
 * and renaming both first look the name up with GetByName and throw
 * CampaignWithSameNameAlreadyExistsErrorException when any campaign already holds it. The whole
 * campaign list can also be returned as transfer objects.
 */
using System.Linq;
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Domain.Exceptions.ErrorExceptions.Campaigns;
using TormeNix.Core.Domain.Repositories.Campaigns;
using TormeNix.Core.Transport.Dto.Campaigns;
using AutoMapper;
using NHibernate;

namespace TormeNix.Core.Domain.NHibernate.Repositories.Campaigns
{
    public partial class CampaignRepository : NHibernateRepository<Campaign, int>, ICampaignRepository
    {
        public CampaignRepository(ISessionFactory sessionFactory)
            : base(sessionFactory)
        {
        }

        #region ICampaignRepository Members

        public override void Save(Campaign campaign)
        {
            // Any existing row with this name blocks the insert; the lookup runs as its own query
            // before the session save.
            var foundCampaign = GetByName(campaign.Name);
            if (foundCampaign != null)
            {
                throw new CampaignWithSameNameAlreadyExistsErrorException(campaign.Name);
            }

            base.Save(campaign);
        }

        public CampaignDto[] GetAllDto()
        {
            return GetAll().Select(Mapper.Map<Campaign, CampaignDto>).ToArray();
        }


        public Campaign GetByName(string name)
        {
            return GetBy(x => x.Name == name);
        }

        public void UpdateName(int id, string name)
        {
            // The new name must be free across all campaigns, the one being renamed included, so
            // renaming a campaign to its current name also throws.
            var foundCampaign = GetByName(name);
            if (foundCampaign != null)
            {
                throw new CampaignWithSameNameAlreadyExistsErrorException(name);
            }
            var campaign = GetById(id);
            campaign.Name = name;
            Update(campaign);
        }

        #endregion
    }
}
