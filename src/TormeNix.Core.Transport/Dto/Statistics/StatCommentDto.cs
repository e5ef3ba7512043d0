using System;
using TormeNix.Core.Transport.Dto.Statistics;

namespace TormeNix.Core.Transport.Dto.Statistics
{
	/// <summary>
	/// Data transport object that provides comment of statistics check item.
	/// </summary>
	[Serializable]
	public class StatCommentDto
	{
		/// <summary>
		/// Links the comment to its record by ID only. It is 0 when unset, and a null comment is
		/// allowed.
		/// </summary>
		private int _statisticId;
		private string _comment;

		/// <summary>
		/// Gets ID of a statistic record that contains this comment.
		/// </summary>
		public int StatisticId
		{
			get
			{
				return this._statisticId;
			}

			set
			{
				this._statisticId = value;
			}
		}

		/// <summary>
		/// Gets comment string.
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
	}
}
