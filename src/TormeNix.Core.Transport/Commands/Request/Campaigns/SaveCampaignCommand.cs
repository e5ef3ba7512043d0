/*
 * Serializable request command built on BaseCommand that carries only a campaign name.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Campaigns
{
    [Serializable]
    public class SaveCampaignCommand : BaseCommand
    {
        public string CampaignName { get; set; }
    }
}
