using System;
using TormeNix.Core.Transport.Commands.Request.Keywords;

namespace TormeNix.Core.Transport.Commands.Request.Keywords
{
	/// <summary>
	/// Provides parameters for <see cref="DeleteKeyowrdCommandHandler"/>
	/// execution.
	/// </summary>
	[Serializable]
	public class DeleteKeywordCommand : BaseCommand
	{
		/// <summary>
		/// Left at 0 when never set. The ID and the name both travel, and nothing here requires
		/// them to match.
		/// </summary>
		private int _keywordId;
		private string _keywordName;

		/// <summary>
		/// ID of keyword to delete.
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
		/// Name of keyword to delete.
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
	}
}
