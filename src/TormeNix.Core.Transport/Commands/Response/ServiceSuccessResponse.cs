using System;
using TormeNix.Core.Transport.Commands.Response;

namespace TormeNix.Core.Transport.Commands.Response
{
	/// <summary>
	/// Transport class for sending a respons for successful commandm execution.
	/// </summary>
	[Serializable]
	public class ServiceSuccessResponse : ServiceResponse
	{
	}
}
