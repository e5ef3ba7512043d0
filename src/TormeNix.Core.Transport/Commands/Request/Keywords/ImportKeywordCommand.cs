using System;

namespace TormeNix.Core.Transport.Commands.Request.Keywords
{
	/// <summary>
	/// Provides parameters for <see cref="ImportKeyowrdCommandHandler" />
	/// execution.
	/// </summary>
	[Serializable]
	public class ImportKeywordCommand : BaseCommand
	{
		/// <summary>
		/// Stays null unless set. The setter stores any string as given, including an empty one.
		/// </summary>
		private string _keywordName;

		/// <summary>
		/// Name of a keyword to import.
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
