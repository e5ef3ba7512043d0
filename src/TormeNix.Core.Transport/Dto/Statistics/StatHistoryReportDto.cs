using System;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Core.Transport.Dto.Statistics
{
	/// <summary>
	/// Data transport object for statistics history report.
	/// </summary>
	[Serializable]
	public class StatHistoryReportDto
	{
		/// <summary>
		/// The site URL and keyword name are carried next to this ID and are not checked against
		/// it.
		/// </summary>
		private int _checkItemId;
		private string _siteUrl;
		private string _keywordName;
		/// <summary>
		/// Null until set. The setter keeps the caller's array reference, so later changes to that
		/// array show through here.
		/// </summary>
		private StatHistoryPositionDto[] _positions;

		/// <summary>
		/// Returns ID of a statistic record that owns this history report.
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
		/// Returns site URL for a statistic record that owns this history report.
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
		/// Returns keyword name for a statistic record that owns this history report.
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
		/// Returns collection of checkout results for this history report.
		/// </summary>
		public StatHistoryPositionDto[] Positions
		{
			get
			{
				return this._positions;
			}

			set
			{
				this._positions = value;
			}
		}
	}
}
