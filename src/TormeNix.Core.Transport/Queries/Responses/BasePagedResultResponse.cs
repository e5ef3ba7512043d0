using System;
using TormeNix.Core.Transport.Dto.Statistics;
using TormeNix.Core.Transport.Queries.Responses;

namespace TormeNix.Core.Transport.Queries.Responses
{
	/// <summary>
	/// Provides result parameters for paged execution of <see cref="GetCheckItemsQuery"/>.
	/// </summary>
	[Serializable]
	public class BasePagedResultResponse
	{
		/// <summary>
		/// Counts all matches, not just this page. All three values default to 0 when unset.
		/// </summary>
		private int _totalResultCount;
		/// <summary>
		/// Kept apart from ActualPageNumber because the page served can differ from the one asked
		/// for.
		/// </summary>
		private int _requestedPageNumer;
		private int _actualPageNumber;

		/// <summary>
		/// Value indicating total number of results found for a given size of a page.
		/// </summary>
		public int TotalResultCount
		{
			get
			{
				return this._totalResultCount;
			}

			set
			{
				this._totalResultCount = value;
			}
		}

		/// <summary>
		/// Page number that has been requested.
		/// </summary>
		public int RequestedPageNumer
		{
			get
			{
				return this._requestedPageNumer;
			}

			set
			{
				this._requestedPageNumer = value;
			}
		}

		/// <summary>
		/// Actual number of page that query executed for.
		/// </summary>
		public int ActualPageNumber
		{
			get
			{
				return this._actualPageNumber;
			}

			set
			{
				this._actualPageNumber = value;
			}
		}
	}
}
