using System;

namespace TormeNix.Core.Transport.Commands.Request.Keywords
{
	/// <summary>
	/// Provides parameters for <see cref="SaveKeywordCommandHandler" />
	/// execution.
	/// </summary>
	[Serializable]
	public class SaveKeywordCommand : BaseCommand
	{
		/// <summary>
		/// Serialized as a field under [Serializable]. No trimming or validation happens here.
		/// </summary>
		private string _keywordName;

		/// <summary>
		/// Name of new keyword for a site.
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
