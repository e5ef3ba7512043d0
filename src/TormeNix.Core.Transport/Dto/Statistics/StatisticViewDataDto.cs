/*
 * Serializable bundle of one CheckItemDto together with arrays of keywords, sites, countries,
 * proxies, country proxies and campaigns. Each property passes the reference straight through, so
 * arrays are neither copied nor checked, and any of them, or the check item, may be null.
 */
using System;
using TormeNix.Core.Transport.Dto.Campaigns;
using TormeNix.Core.Transport.Dto.Countries;
using TormeNix.Core.Transport.Dto.Keywords;
using TormeNix.Core.Transport.Dto.Proxies;
using TormeNix.Core.Transport.Dto.Sites;

namespace TormeNix.Core.Transport.Dto.Statistics
{
    [Serializable]
    public class StatisticViewDataDto
    {
        #region Membres privés
        /// <summary>
        /// This is the only single-object member; all the others are arrays.
        /// </summary>
        private CheckItemDto checkItem;
        private KeywordDto[] keywords;
        private SiteDto[] sites;
        private CountryDto[] countries;
        private ProxyDto[] proxies;
        private CountryProxyDto[] countryProxies;
        private CampaignDto[] campaigns;
        #endregion

        #region Propriétés publiques
        public CheckItemDto CheckItem
        {
            get { return checkItem; }
            set { checkItem = value; }
        }
        public KeywordDto[] Keywords
        {
            get { return keywords; }
            set { keywords = value; }
        }

        public SiteDto[] Sites
        {
            get { return sites; }
            set { sites = value; }
        }

        public CountryDto[] Countries
        {
            get { return countries; }
            set { countries = value; }
        }

        public ProxyDto[] Proxies
        {
            get { return proxies; }
            set { proxies = value; }
        }

        /// <summary>
        /// The CountryProxyDto array is kept separate from Proxies; nothing here ties it to Proxies
        /// or Countries or keeps the arrays in step.
        /// </summary>
        public CountryProxyDto[] CountryProxies
        {
            get { return countryProxies; }
            set { countryProxies = value; }
        }

        /// <summary>
        /// This is the last of seven members; none has a default other than null.
        /// </summary>
        public CampaignDto[] Campaigns
        {
            get { return campaigns; }
            set { campaigns = value; }
        }
        #endregion
    }
}
