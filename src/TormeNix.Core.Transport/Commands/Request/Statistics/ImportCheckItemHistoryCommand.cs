using System;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Core.Transport.Dto.Statistics;
using TormeNix.Core.Transport.Commands.Request.Proxies;
using TormeNix.Core.Transport.Commands.Request.Keywords;
using TormeNix.Core.Transport.Commands.Request.Sites;
using TormeNix.Core.Transport.Commands.Request.Campaigns;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Core.Transport;
using TormeNix.Core.Transport.Queries.Responses;
using TormeNix.Core.Transport.Dto.Proxies;
using TormeNix.Core.Transport.Dto.Campaigns;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
	/// <summary>
	/// Provides parameters for <see cref="ImportCheckItemHistoryCommandHandler" /> execution.
	/// </summary>
	[Serializable]
	public class ImportCheckItemHistoryCommand : BaseCommand
	{
		/// <summary>
		/// The item is addressed by keyword name, site URL and country code rather than by IDs.
		/// </summary>
		private string _keywordName;
		private string _siteUrl;
		private string _countryCode;
		/// <summary>
		/// Nullable, so a missing position is different from 0. A null value means there is no
		/// result for that engine.
		/// </summary>
		private int? _bingPosition;
		/// <summary>
		/// Change values are stored apart from positions, and nothing here derives one from the
		/// other.
		/// </summary>
		private int? _bingChange;
		private int? _googlePosition;
		private int? _googleChange;
		/// <summary>
		/// Null and empty comments are both passed through unchanged.
		/// </summary>
		private string _comment;
		/// <summary>
		/// Not nullable: if never set, it stays DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _checkDate;

		/// <summary>
		/// Name of keyword assigned to an imported check item.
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
		/// URL of site assigned to an imported check item.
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
		/// Code of country assigned to an imported check item.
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
		/// Position in Bing search engine of an imported check item.
		/// </summary>
		public int? BingPosition
		{
			get
			{
				return this._bingPosition;
			}

			set
			{
				this._bingPosition = value;
			}
		}

		/// <summary>
		/// Change in Bing search engine of an imported check item.
		/// </summary>
		public int? BingChange
		{
			get
			{
				return this._bingChange;
			}

			set
			{
				this._bingChange = value;
			}
		}

		/// <summary>
		/// Position in Google search engine of an imported check item.
		/// </summary>
		public int? GooglePosition
		{
			get
			{
				return this._googlePosition;
			}

			set
			{
				this._googlePosition = value;
			}
		}

		/// <summary>
		/// Change in Google search engine of an imported check item.
		/// </summary>
		public int? GoogleChange
		{
			get
			{
				return this._googleChange;
			}

			set
			{
				this._googleChange = value;
			}
		}

		/// <summary>
		/// Comment of an imported check item.
		/// </summary>
		public string Comment
		{
			get
			{
				return this._comment;
			}

			set
			{
				this._comment = value;
			}
		}

		/// <summary>
		/// Check date of results of an imported check item.
		/// </summary>
		public DateTime CheckDate
		{
			get
			{
				return this._checkDate;
			}

			set
			{
				this._checkDate = value;
			}
		}
	}
}
