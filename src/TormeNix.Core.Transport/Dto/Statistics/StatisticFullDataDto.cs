using System;

namespace TormeNix.Core.Transport.Dto.Statistics
{
	/// <summary>
	/// Data transport object that hold all data to initialize start page of the app.
	/// </summary>
	[Serializable]
	public class StatisticFullDataDto
	{
		/// <summary>
		/// The three arrays are independent, and any of them is null if never set. Callers see null
		/// and an empty array as different.
		/// </summary>
		private StatisticFlatDto[] _statistics;
		private Proxies.ProxyDto[] _proxies;
		private Campaigns.CampaignDto[] _campaigns;

		/// <summary>
		/// Flat array of statistics.
		/// </summary>
		public StatisticFlatDto[] Statistics 
		{
			get
			{
				return this._statistics;
			}

			set
			{
				this._statistics = value;
			}
		}

		/// <summary>
		/// Array of available proxies.
		/// </summary>
		public Proxies.ProxyDto[] Proxies
		{
			get
			{
				return this._proxies;
			}

			set
			{
				this._proxies = value;
			}
		}

		/// <summary>
		/// Array of available campaigns.
		/// </summary>
		public Campaigns.CampaignDto[] Campaigns
		{
			get
			{
				return this._campaigns;
			}

			set
			{
				this._campaigns = value;
			}
		}
	}
}
