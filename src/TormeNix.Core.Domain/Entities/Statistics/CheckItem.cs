/*
 * Check item tying one keyword, site and country, with a proxy and a campaign, to the ranks to
 * fetch from Google and Bing, notification thresholds and its latest Statistic.
 */
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Domain.Entities.Countries;
using TormeNix.Core.Domain.Entities.Keywords;
using TormeNix.Core.Domain.Entities.Proxies;
using TormeNix.Core.Domain.Entities.Sites;

namespace TormeNix.Core.Domain.Entities.Statistics
{
    public class CheckItem : IEntity<int>
    {
        public virtual int Id { get; set; }
        public virtual Keyword Keyword { get; set; }
        public virtual Site Site { get; set; }
        public virtual Country Country { get; set; }
        public virtual Proxy Proxy { get; set; }
        public virtual Campaign Campaign { get; set; }
        public virtual bool GetGoogleRank { get; set; }
        public virtual bool GetBingRank { get; set; }
        public virtual bool MarkedForCheck { get; set; }
        public virtual int? NotificationTresholdTop { get; set; }
        public virtual int? NotificationTresholdBottom { get; set; }
        /// <summary>
        /// Latest Statistic; CoreMapper reads its positions, changes and date into
        /// StatisticFlatDto, and a null LastStat gives a null LastRankCheck.
        /// </summary>
        public virtual Statistic LastStat { get; set; }
    }
}
