using System;
using TormeNix.Core.Transport.Commands.Request.Keywords;

namespace TormeNix.Core.Transport.Commands.Request.Proxies
{
	/// <summary>
	/// Provides parameters for <see cref="AssociateProxyWithCountryCommandHandler" />
	/// execution.
	/// </summary>
	[Serializable]
	public class AssociateProxyWithCountryCommand : BaseCommand
	{
		/// <summary>
		/// The proxy and the country are given by name and by code rather than by ID. Both stay
		/// null unless set.
		/// </summary>
		private string _proxyName;
		private string _countryCode;

		/// <summary>
		/// Name of a proxy to associate with country.
		/// </summary>
		public string ProxyName
		{
			get
			{
				return this._proxyName;
			}

			set
			{
				this._proxyName = value;
			}
		}

		/// <summary>
		/// Code of a country to associate proxy with.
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
	}
}
