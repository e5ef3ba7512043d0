/*
 * Serializable request that builds a check item from ids. Keyword, site and country are plain ints
 * that read 0 when unset, while campaign and proxy are nullable and can be left null. Three bool
 * flags select Google ranking, Bing ranking and marking for check, and two nullable ints hold the
 * notification thresholds. Unlike UpdateCheckItemCommand, it carries no check item id.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
    [Serializable]
    public class SaveCheckItemCommand : BaseCommand
    {
        // keyword ID
        private int keywordId;

        // Site ID
        private int siteId;

        // Country ID
        private int countryId;
      
        // Campaign ID
        private int? campaignId;

        // Proxy ID
        private int? proxyId;

        // GetGoogleRank
        private bool getGoogleRank;
      
        // GetBingRank
        private bool getBingRank;
      
        // MarkedForCheck
        private bool markedForCheck;
        
        /// <summary>
        /// user defined notifictaion tresholds
        /// </summary>
        private int? notificationTresholdTop;
        /// <summary>
        /// The bottom threshold falls under the summary comment on the top field. Both stay null
        /// unless set, and nothing here checks that top and bottom are in any order.
        /// </summary>
        private int? notificationTresholdBottom;

        // keyword
        public int KeywordId
        {
            get { return keywordId; }
            set { keywordId = value; }
        }

        // Site
        public int SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }

        // Country
        public int CountryId
        {
            set { countryId = value; }
            get { return countryId; }
        }

        // Campaign
        public int? CampaignId
        {
            // A null value is kept as null, unlike CountryId, whose default is 0.
            set { campaignId = value; }
            get { return campaignId; }
        }

        // Proxy
        public int? ProxyId
        {
            set { proxyId = value; }
            get { return proxyId; }
        }

        // GetGoogleRank
        public bool GetGoogleRank
        {
            // All three bool flags default to false.
            set { getGoogleRank = value; }
            get { return getGoogleRank; }
        }

        // GetBingRank
        public bool GetBingRank
        {
            set { getBingRank = value; }
            get { return getBingRank; }
        }

        // MarkedForCheck
        public bool MarkedForCheck
        {
            set { markedForCheck = value; }
            get { return markedForCheck; }
        }

        public int? NotificationTresholdTop
        {
            get { return notificationTresholdTop; }
            set { notificationTresholdTop = value; }
        }

        public int? NotificationTresholdBottom
        {
            get { return notificationTresholdBottom; }
            set { notificationTresholdBottom = value; }
        }
    }
}
