/*
 * Deletes a campaign found by the command's CampaignId and describes the action using
 * CampaignName. The repository is a public settable property, so it must be assigned before
 * Execute runs.
 */
using TormeNix.Core.Domain.Repositories.Campaigns;
using TormeNix.Core.Transport.Commands.Request.Campaigns;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Campaigns
{
    public class DeleteCampaignCommandExecutor : CommandExecutor<DeleteCampaignCommand>
    {
        public ICampaignRepository CampaignRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var campaign = CampaignRepository.GetById(TypedCommand.CampaignId);
            // An unknown CampaignId makes the delete a silent no-op rather than an error.
            if (campaign == null) return;
            CampaignRepository.Delete(campaign);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.DeleteCampaignCommand, TypedCommand.CampaignName); }
        }
    }
}
