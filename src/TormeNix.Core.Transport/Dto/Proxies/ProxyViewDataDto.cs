/*
 * Serializable bundle of one proxy, a nullable country id and an array of countries, grouped so
 * they travel together. The properties store references as given, so arrays are shared rather than
 * copied and may be null.
 */
using System;
using TormeNix.Core.Transport.Dto.Countries;

namespace TormeNix.Core.Transport.Dto.Proxies
{
    [Serializable]
    public class ProxyViewDataDto
    {
        #region Membres privés
        private ProxyDto proxy;
        private int? proxyCountryId;
        private CountryDto[] countries;
        #endregion

        #region Propriétés publiques
        public ProxyDto Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        public int? ProxyCountryId
        {
            get { return proxyCountryId; }
            set { proxyCountryId = value; }
        }

        public CountryDto[] Countries
        {
            get { return countries; }
            set { countries = value; }
        }
        #endregion
    }
}
