/*
 * Wraps an unexpected core fault raised while a command executed, carrying the base class's
 * command id, details and timing.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Commands {
    using System;
    using Execution;

    public class CommandFaultException : CommandException {
        public CommandFaultException(ICommandExecutor executor, Exception innerException, DateTime startTime,
                                     DateTime endTime)
            : base(executor, innerException, startTime, endTime) {
        }
    }
}
