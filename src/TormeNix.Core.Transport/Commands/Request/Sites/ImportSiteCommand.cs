/*
 * Serializable request carrying a single site URL string, stored exactly as set and never parsed.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Sites
{
  [Serializable]
  public class ImportSiteCommand:BaseCommand
  {
    private string siteUrl;

    // Site
    public string SiteUrl
    {
      get { return siteUrl; }
      set { siteUrl = value; }
    }
  }
}
