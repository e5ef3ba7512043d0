/*
 * Error for a duplicate site URL; the message quotes the URL exactly as it was passed to the
 * constructor.
 */
namespace TormeNix.Core.Domain.Exceptions.ErrorExceptions.Sites
{
    public class SiteWithSameUrlAlreadyExistsErrorException : CoreErrorException
    {
        public SiteWithSameUrlAlreadyExistsErrorException(string siteUrl)
            : base(string.Format("Site with URL '{0}' already exists.", siteUrl))
        {
        }
    }
}
