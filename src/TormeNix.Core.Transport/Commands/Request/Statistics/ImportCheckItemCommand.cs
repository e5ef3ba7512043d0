/*
 * Serializable request that describes a check item by text values rather than ids: keyword name,
 * site URL, country code, campaign and proxy name, all strings. None of them is checked or
 * normalized here, so any may arrive at the receiver null or empty.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
    [Serializable]
    public class ImportCheckItemCommand : BaseCommand
    {
      // keyword
      private string keywordName;

      // Site
      private string siteUrl;

      // CountryCode
      private string countryCode;

      // Campaign
      private string campaign;

      // Proxy Name
      private string proxyName;

      // keyword
      public string KeywordName
      {
        get { return keywordName; }
        set { keywordName = value; }
      }

      // Site
      public string SiteUrl
      {
        get { return siteUrl; }
        set { siteUrl = value; }
      }

      // CountryCode
      public string CountryCode
      {
        set { countryCode = value; }
        get { return countryCode; }
      }

      // Campaign
      public string Campaign
      {
        // Campaign is a free-text string here, not the nullable id that SaveCheckItemCommand uses.
        set { campaign = value; }
        get { return campaign; }
      }

      // ProxyName
      public string ProxyName
      {
        set { proxyName = value; }
        get { return proxyName; }
      }
    }
}
