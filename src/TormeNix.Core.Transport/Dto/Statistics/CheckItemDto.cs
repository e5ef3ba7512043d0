/*
 * Check item with its related entities reduced to IDs: CoreMapper flattening fills KeywordId,
 * SiteId and CountryId, while the nullable CampaignId and ProxyId stay null when the item has no
 * campaign or proxy.
 */
using System;

namespace TormeNix.Core.Transport.Dto.Statistics
{
    [Serializable]
    public class CheckItemDto
    {
        public int Id { get; set; }
        public int KeywordId { get; set; }
        public int SiteId { get; set; }
        public int CountryId { get; set; }
        public int? CampaignId { get; set; }
        public int? ProxyId { get; set; }
        public bool GetGoogleRank { get; set; }
        public bool GetBingRank { get; set; }
        public bool MarkedForCheck { get; set; }
        public int? NotificationTresholdTop { get; set; }
        public int? NotificationTresholdBottom { get; set; }
    }
}
