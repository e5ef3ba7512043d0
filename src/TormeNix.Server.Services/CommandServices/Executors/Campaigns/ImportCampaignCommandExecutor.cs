/*
 * Creates a campaign from the command's CampaignName after trimming it. Nothing is saved when the
 * name is blank or when a campaign with the trimmed name already exists. Both of these cases
 * return silently, without raising an error.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Campaigns
{
    #region

    using Core.Domain.Entities.Campaigns;
    using Core.Domain.Repositories.Campaigns;
    using Core.Transport.Commands.Request.Campaigns;
    using Messages;
    using Execution;

    #endregion

    public class ImportCampaignCommandExecutor : CommandExecutor<ImportCampaignCommand>
    {
        #region ICampaignRepository CampaignRepository

        /// <summary>
        /// Gets or sets the CampaignRepository value
        /// </summary>
        /// <value>
        /// The CampaignRepository
        /// </value>
        public ICampaignRepository CampaignRepository { get; set; }

        #endregion

        public override void Execute()
        {
            // The second test makes a whitespace-only name such as "  " count as missing, so
            // nothing is saved for it.
            if (string.IsNullOrEmpty(TypedCommand.CampaignName) || TypedCommand.CampaignName.Trim().Length == 0)
            {
                // no campaign in command
                return;
            }

            // The lookup uses the same trimmed value that is saved below, so an input of " Spring
            // " is checked and stored as "Spring".
            if (CampaignRepository.GetByName(TypedCommand.CampaignName.Trim()) != null)
            {
                // Campaign already exists.
                return;
            }

            var campaign = new Campaign{ Name=TypedCommand.CampaignName.Trim() };
            CampaignRepository.Save(campaign);
        }

        public override string CommandDetails
        {
            // This uses the untrimmed CampaignName from the command.
            get { return string.Format(Commands.ImportCampaignCommand, TypedCommand.CampaignName); }
        }
    }
}
