using System;
using TormeNix.Core.Transport.Commands.Request.Statistics;

namespace TormeNix.Core.Transport.Commands.Request.Statistics
{
	/// <summary>
	/// Provides command for <see cref="ClearCheckItemsCommandHandler" />
	/// execution.
	/// </summary>
	[Serializable]
	public class DeleteAllCheckItemsCommand : BaseCommand
	{
	}
}
