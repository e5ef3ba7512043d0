using System;
using TormeNix.Core.Transport.Commands.Response;

namespace TormeNix.Core.Transport.Commands.Response
{
	/// <summary>
	/// Transport response for faulty command execution.
	/// </summary>
	[Serializable]
	public class FaultCommandResponse : ServiceCommandResponse
	{
	}
}
