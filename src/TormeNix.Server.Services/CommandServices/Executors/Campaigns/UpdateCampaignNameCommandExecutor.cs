/*
 * Executor that renames a campaign: it passes the command's campaign id and new name straight to
 * the repository and describes itself with the new name.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Campaigns {
    using Core.Domain.Repositories.Campaigns;
    using Core.Transport.Commands.Request.Campaigns;
    using Execution;
    using Messages;

    public class UpdateCampaignNameCommandExecutor
        : CommandExecutor<UpdateCampaignNameCommand> {
        /// <summary>
        /// Must be assigned before Execute runs.
        /// </summary>
        public ICampaignRepository CampaignRepository { get; set; }

        #region CommandExecutor Members

        public override void Execute() {
            // just update campaign name
            CampaignRepository.UpdateName(TypedCommand.CampaignId, TypedCommand.CampaignName);
        }

        public override string CommandDetails {
            get { return string.Format(Commands.UpdateCampaignNameCommand, TypedCommand.CampaignName); }
        }

        #endregion
    }
}
