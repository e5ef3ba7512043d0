/*
 * Wraps an expected core error raised while a command executed, carrying the base class's command
 * id, details and timing.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Commands {
    using System;
    using Execution;

    public class CommandErrorException : CommandException {
        public CommandErrorException(ICommandExecutor executor, Exception innerException, DateTime startTime,
                                     DateTime endTime)
            : base(executor, innerException, startTime, endTime) {
        }
    }
}
