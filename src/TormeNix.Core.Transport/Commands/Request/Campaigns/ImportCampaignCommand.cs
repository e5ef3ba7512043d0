using System;

namespace TormeNix.Core.Transport.Commands.Request.Campaigns
{
	/// <summary>
	/// Provides command for <see cref="ImportCampaignCommandHandler" /> execution.
	/// </summary>
	[Serializable]
	public class ImportCampaignCommand : BaseCommand
	{
		/// <summary>
		/// This field, not the property, is what gets serialized under [Serializable], so renaming
		/// it changes the serialized form.
		/// </summary>
		private string _campaignName;

		/// <summary>
		/// Name of a campaign to import.
		/// </summary>
		public string CampaignName
		{
			get
			{
				return this._campaignName;
			}

			set
			{
				this._campaignName = value;
			}
		}
	}
}
