/*
 * Carries the parameters of a campaign deletion request as a serializable command object: a
 * numeric id and a name. Each value is stored as given with no validation, so an unset id reads 0
 * and an unset name reads null.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Campaigns
{
    [Serializable]
    public class DeleteCampaignCommand : BaseCommand
    {
        #region Membres privés
        private int campaignId;
        private string campaignName;
        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Campaign ID
        /// </summary>
        public int CampaignId
        {
            get { return campaignId; }
            set { campaignId = value; }
        }

        /// <summary>
        /// Campaign name
        /// </summary>
        public string CampaignName
        {
            get { return campaignName; }
            set { campaignName = value; }
        }
        #endregion
    }
}
