/*
 * Creates a new campaign entity that holds only the command's CampaignName and passes it to the
 * repository's Save. The description formats the same name into a message template.
 * CampaignRepository must be set before Execute is called.
 */
using TormeNix.Core.Domain.Entities.Campaigns;
using TormeNix.Core.Domain.Repositories.Campaigns;
using TormeNix.Core.Transport.Commands.Request.Campaigns;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Campaigns
{
    public class SaveCampaignCommandExecutor : CommandExecutor<SaveCampaignCommand>
    {
        public ICampaignRepository CampaignRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var entity = new Campaign {Name = TypedCommand.CampaignName};
            CampaignRepository.Save(entity);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.SaveCampaignCommand, TypedCommand.CampaignName); }
        }
    }
}
