using System;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Core.Transport.Commands;

namespace TormeNix.Core.Transport.Commands.Response
{
	/// <summary>
	/// Transport response for successful commandm execution.
	/// </summary>
	[Serializable]
	public class SuccessCommandResponse : ServiceCommandResponse
	{
	}
}
