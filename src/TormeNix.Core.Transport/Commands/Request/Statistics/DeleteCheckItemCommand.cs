using System;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
	/// <summary>
	/// Provides command for <see cref="DeleteCheckItemCommandHandler" /> execution.
	/// </summary>
	[Serializable]
	public class DeleteCheckItemCommand : BaseCommand
	{
		/// <summary>
		/// Left at 0 when never set, because an int cannot carry a missing value.
		/// </summary>
		private int _checkItemId;

		/// <summary>
		/// ID of a check item to remove.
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
	}
}
