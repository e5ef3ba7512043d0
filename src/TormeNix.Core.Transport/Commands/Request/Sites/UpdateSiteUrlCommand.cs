/*
 * Serializable request that pairs a site's integer id with a replacement URL. Both properties pass
 * straight through to their fields, so an id left unset is 0 and the URL is stored without
 * validation.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Sites
{
    [Serializable]
    public class UpdateSiteUrlCommand : BaseCommand
    {
        #region Membres privés
        private int siteId;
        private string siteUrl;
        #endregion

        #region Propriétés publiques
        /// <summary>
        /// Site ID
        /// </summary>
        public int SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }

        /// <summary>
        /// New site URL
        /// </summary>
        public string SiteUrl
        {
            get { return siteUrl; }
            set { siteUrl = value; }
        }
        #endregion
    }
}
