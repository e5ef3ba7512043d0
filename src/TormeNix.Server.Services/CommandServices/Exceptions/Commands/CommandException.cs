/*
 * Base for command failures: it copies the failing command's id and description from the executor,
 * the inner exception's message and the start and end times. A caller can then report which
 * command failed, how and when.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Commands {
    using System;
    using Execution;

    public abstract class CommandException : Exception {
        protected CommandException(ICommandExecutor executor, Exception innerException, DateTime startTime,
                                   DateTime endTime)
            : base(innerException.Message, innerException) {
            CommandId = executor.Command.Id;
            CommandDetails = executor.CommandDetails;
            // Subclasses may overwrite this after the base constructor has run, since the setter
            // is protected.
            ResultDetails = innerException.Message;
            StartTime = startTime;
            EndTime = endTime;
        }

        public Guid CommandId { get; protected set; }

        public string CommandDetails { get; protected set; }

        public string ResultDetails { get; protected set; }

        public DateTime StartTime { get; protected set; }

        public DateTime EndTime { get; protected set; }
    }
}
