using System;
using TormeNix.Core.Transport.Queries.Responses;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Core.Transport.Dto.Statistics
{
	/// <summary>
	/// Transport object that flat statistics data and associated campaign name.
	/// </summary>
	[Serializable]
	public class StatisticFlatDto
	{
		/// <summary>
		/// One flat row per check item. Country, site, keyword and campaign values are repeated on
		/// each row rather than referenced.
		/// </summary>
		private int _checkItemId;
		/// <summary>
		/// CountryId, CountryCode and GoogleTopLevelDomain are separate values, and none is derived
		/// from another here.
		/// </summary>
		private int _countryId;
		private string _countryName;
		private string _countryCode;
		private string _googleTopLevelDomain;
		private int _siteId;
		private string _siteUrl;
		private int _keywordId;
		private string _keywordName;
		/// <summary>
		/// Ranks and changes are nullable: null means no result, which is not the same as position
		/// 0.
		/// </summary>
		private int? _bingRank;
		private int? _googleRank;
		/// <summary>
		/// Stored as given and not recomputed from the ranks. Nothing here fixes the sign of a
		/// change.
		/// </summary>
		private int? _bingRankChange;
		private int? _googleRankChange;
		/// <summary>
		/// Both thresholds are optional and independent, and nothing here enforces any order
		/// between them.
		/// </summary>
		private int? _notificationTresholdTop;
		private int? _notificationTresholdBottom;
		/// <summary>
		/// Null means no check time is recorded.
		/// </summary>
		private DateTime? _lastRankCheck;
		/// <summary>
		/// Null means no proxy ID is set.
		/// </summary>
		private int? _proxyId;
		/// <summary>
		/// Null means no campaign ID. CampaignName is set separately and is not kept in step with
		/// it.
		/// </summary>
		private int? _campaignId;
		private string _campaignName;
		/// <summary>
		/// These flags choose which engines to query. Both are false by default, so an unset row
		/// asks for neither.
		/// </summary>
		private bool _getGoogleRank;
		private bool _getBingRank;
		/// <summary>
		/// Defaults to false, so a row left unset is not picked for the daily check.
		/// </summary>
		private bool _markedForCheck;

		/// <summary>
		/// Gets ID of an check item this DTO refers to.
		/// </summary>
		public int CheckItemId
		{
			get
			{
				return this._checkItemId;
			}

			set
			{
				this._checkItemId = value;
			}
		}

		/// <summary>
		/// Gets ID of country.
		/// </summary>
		public int CountryId
		{
			get
			{
				return this._countryId;
			}

			set
			{
				this._countryId = value;
			}
		}

		/// <summary>
		/// Gets name of country.
		/// </summary>
		public string CountryName
		{
			get
			{
				return this._countryName;
			}

			set
			{
				this._countryName = value;
			}
		}

		/// <summary>
		/// Gets code of country.
		/// </summary>
		public string CountryCode
		{
			get
			{
				return this._countryCode;
			}

			set
			{
				this._countryCode = value;
			}
		}

		/// <summary>
		/// Gets Google search engine top level domain.
		/// </summary>
		public string GoogleTopLevelDomain
		{
			get
			{
				return this._googleTopLevelDomain;
			}

			set
			{
				this._googleTopLevelDomain = value;
			}
		}
		
		/// <summary>
		/// ID of site.
		/// </summary>
		public int SiteId
		{
			get
			{
				return this._siteId;
			}

			set
			{
				this._siteId = value;
			}
		}
		
		/// <summary>
		/// URL of site.
		/// </summary>
		public string SiteUrl
		{
			get
			{
				return this._siteUrl;
			}

			set
			{
				this._siteUrl = value;
			}
		}
		
		/// <summary>
		/// ID of keyword.
		/// </summary>
		public int KeywordId
		{
			get
			{
				return this._keywordId;
			}

			set
			{
				this._keywordId = value;
			}
		}
		
		/// <summary>
		/// Name of keyword.
		/// </summary>
		public string KeywordName
		{
			get
			{
				return this._keywordName;
			}

			set
			{
				this._keywordName = value;
			}
		}
		
		/// <summary>
		/// Position in Bing search engine.
		/// </summary>
		public int? BingRank
		{
			get
			{
				return this._bingRank;
			}

			set
			{
				this._bingRank = value;
			}
		}
		
		/// <summary>
		/// Position in Google search engine.
		/// </summary>
		public int? GoogleRank
		{
			get
			{
				return this._googleRank;
			}

			set
			{
				this._googleRank = value;
			}
		}
		
		/// <summary>
		/// Position change in Bing search engine.
		/// </summary>
		public int? BingRankChange
		{
			get
			{
				return this._bingRankChange;
			}

			set
			{
				this._bingRankChange = value;
			}
		}
		
		/// <summary>
		/// Position change in Google search engine.
		/// </summary>
		public int? GoogleRankChange
		{
			get
			{
				return this._googleRankChange;
			}

			set
			{
				this._googleRankChange = value;
			}
		}

		/// <summary>
		/// Get or set higher threshold for re-check notification.
		/// </summary>
		public int? NotificationTresholdTop
		{
			get
			{
				return this._notificationTresholdTop;
			}

			set
			{
				this._notificationTresholdTop = value;
			}
		}

		/// <summary>
		/// Get or set lower threshold for re-check notification.
		/// </summary>
		public int? NotificationTresholdBottom
		{
			get
			{
				return this._notificationTresholdBottom;
			}

			set
			{
				this._notificationTresholdBottom = value;
			}
		}
		
		/// <summary>
		/// Time of last rank check.
		/// </summary>
		public DateTime? LastRankCheck
		{
			get
			{
				return this._lastRankCheck;
			}

			set
			{
				this._lastRankCheck = value;
			}
		}

		/// <summary>
		/// ID of proxy to use for actual check-out.
		/// </summary>
		public int? ProxyId
		{
			get
			{
				return this._proxyId;
			}

			set
			{
				this._proxyId = value;
			}
		}

		/// <summary>
		/// ID of campaign.
		/// </summary>
		public int? CampaignId
		{
			get
			{
				return this._campaignId;
			}

			set
			{
				this._campaignId = value;
			}
		}

		/// <summary>
		/// Name of campaign.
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

		/// <summary>
		/// Shows must we check results in Google search engine.
		/// </summary>
		public bool GetGoogleRank
		{
			get
			{
				return this._getGoogleRank;
			}

			set
			{
				this._getGoogleRank = value;
			}
		}

		/// <summary>
		/// Shows must we check results in Bing search engine.
		/// </summary>
		public bool GetBingRank
		{
			get
			{
				return this._getBingRank;
			}

			set
			{
				this._getBingRank = value;
			}
		}

		/// <summary>
		/// Gets or sets value indicating whether to check this 
		/// entity during daily rank check or not.
		/// </summary>
		public bool MarkedForCheck
		{
			get
			{
				return this._markedForCheck;
			}

			set
			{
				this._markedForCheck = value;
			}
		}
	}
}
