/*
 * Service failure raised when no executor can be found or created for a command; the message is
 * built from the command's runtime type name.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Service {
    using System;
    using Core.Transport.Commands.Request;
    using Messages;

    public class CommandExecutorNotFoundException : ServiceException {
        public CommandExecutorNotFoundException(BaseCommand command, Exception innerException)
            : base(string.Format(Faults.CommandExecutorNotFoundException, command.GetType().Name), innerException) {
        }
    }
}
