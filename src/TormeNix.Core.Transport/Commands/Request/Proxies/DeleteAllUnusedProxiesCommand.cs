using System;
using TormeNix.Core.Transport.Commands.Request.Proxies;

namespace TormeNix.Core.Transport.Commands.Request.Proxies
{
	/// <summary>
	/// Command to pass to <see cref="DeleteAllUnusedProxiesCommandHandler" />
	/// execution.
	/// </summary>
	[Serializable]
	public class DeleteAllUnusedProxiesCommand : BaseCommand
	{
	}
}
