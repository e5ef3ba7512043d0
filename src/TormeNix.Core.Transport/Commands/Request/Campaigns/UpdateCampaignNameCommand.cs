/*
 * Serializable request that pairs a campaign id with a new name for that campaign; the setters
 * store values unchecked, so an unset CampaignId is sent as 0 and an unset CampaignName as null.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Campaigns
{
  [Serializable]
  public class UpdateCampaignNameCommand : BaseCommand
  {
      #region Membres privés
      private int campaignId;
      private string campaignName;

      #endregion

      /// <summary>
    /// Campaign ID
    /// </summary>
    public int CampaignId
    {
      get { return campaignId; }
      set { campaignId = value; }
    }

    /// <summary>
    /// New campaign name
    /// </summary>
    public string CampaignName
    {
      get { return campaignName; }
      set { campaignName = value; }
    }
  }
}
