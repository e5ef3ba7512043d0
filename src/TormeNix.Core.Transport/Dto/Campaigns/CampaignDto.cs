/*
 * Serializable campaign copy that CoreMapper fills from Campaign by matching names.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Campaigns
{
    [Serializable]
    public class CampaignDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
