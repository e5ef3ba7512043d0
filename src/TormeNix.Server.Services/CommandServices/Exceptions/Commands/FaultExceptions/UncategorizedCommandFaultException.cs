/*
 * Command fault for any exception the service did not classify. Its result details name only the
 * exception's type, replacing the inner message that the base constructor stored.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Commands.FaultExceptions {
    using System;
    using Execution;
    using Messages;

    public class UncategorizedCommandFaultException : CommandFaultException {
        public UncategorizedCommandFaultException(ICommandExecutor executor, Exception innerException,
                                                  DateTime startTime, DateTime endTime)
            : base(executor, innerException, startTime, endTime) {
            ResultDetails = string.Format(Faults.UncategorizedFaultException, innerException.GetType().Name);
        }
    }
}
