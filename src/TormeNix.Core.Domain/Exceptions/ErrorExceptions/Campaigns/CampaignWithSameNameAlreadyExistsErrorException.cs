/*
 * Error for a duplicate campaign name; the message quotes the name, e.g. Spring gives "Campaign
 * with name 'Spring' already exists."
 */
namespace TormeNix.Core.Domain.Exceptions.ErrorExceptions.Campaigns
{
    public class CampaignWithSameNameAlreadyExistsErrorException : CoreErrorException
    {
        public CampaignWithSameNameAlreadyExistsErrorException(string campaignName)
            : base(string.Format("Campaign with name '{0}' already exists.", campaignName))
        {
        }
    }
}
