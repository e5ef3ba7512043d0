/*
 * Contract for a command runner: it holds its command, executes it, and describes it as text.
 */
using TormeNix.Core.Transport.Commands.Request;

namespace TormeNix.Server.Services.CommandServices.Execution
{
    public interface ICommandExecutor
    {
        BaseCommand Command { get; set; }
        void Execute();
        string CommandDetails { get; }
    }
}
