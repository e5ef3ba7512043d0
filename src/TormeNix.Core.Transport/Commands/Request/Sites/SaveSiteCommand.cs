/*
 * Serializable request carrying only a site URL; unlike UpdateSiteUrlCommand it has no site id,
 * and its setter keeps whatever string it is given, null included.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request.Sites
{
    [Serializable]
    public class SaveSiteCommand : BaseCommand
    {
        #region Membres privés
        private string siteUrl;
        #endregion

        #region Propriétés publiques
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
