using System;

namespace TormeNix.Core.Transport.Commands.Request.Sites
{
	/// <summary>
	/// Transport class that provides site deletion parameters.
	/// </summary>
	[Serializable]
	public class DeleteSiteCommand : BaseCommand
	{
		/// <summary>
		/// An unset ID stays 0. The URL is carried alongside it and is not checked against the ID
		/// here.
		/// </summary>
		private int _siteId;
		private string _siteUrl;

		/// <summary>
		/// ID of a site to delete.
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
		/// URL of a site to delete.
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
	}
}
