using System;
using TormeNix.Core.Transport.Commands.Response;

namespace TormeNix.Core.Transport.Commands.Response
{
	/// <summary>
	/// Transport class for sending a response for faulty command execution.
	/// </summary>
	[Serializable]
	public class ErrorCommandResponse : ServiceCommandResponse
	{
	}
}
