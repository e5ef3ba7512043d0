/*
 * Runs a batch of commands in order, locating an executor for each one, and appends a success
 * response for each command that finishes. The first failure stops the batch by throwing, so
 * responses then hold only the commands before it. Exceptions are sorted into executor-not-found,
 * command error, command fault or uncategorized fault, and each carries its timing.
 */
namespace TormeNix.Server.Services.CommandServices {
    using System;
    using System.Collections.Generic;
    using Core.Domain.Exceptions;
    using Core.Transport.Commands.Request;
    using Core.Transport.Commands.Response;
    using Exceptions.Commands;
    using Exceptions.Commands.FaultExceptions;
    using Exceptions.Service;
    using Execution;

    public class TransactedCommandService : ITransactedCommandService {
        #region ITransactedCommandService Members

        public void Execute(IList<ServiceResponse> responses, BaseCommand[] commands) {
            foreach (BaseCommand cmd in commands) {
                var startTime = DateTime.Now;

                ICommandExecutor executor;
                try {
                    executor = ExecutorLocator.Locate(cmd);
                    if (executor == null) {
                        throw new Exception("Executor is null - error locating executor.");
                    }
                } catch (Exception exec) {
                    // Covers both a locator exception, such as finding no matching executor type,
                    // and a null result.
                    throw new CommandExecutorNotFoundException(cmd, exec);
                }

                try {
                    executor.Command = cmd;

                    executor.Execute();
                } catch (CoreErrorException core) {
                    throw new CommandErrorException(executor, core, startTime, DateTime.Now);
                } catch (CoreFaultException core) {
                    throw new CommandFaultException(executor, core, startTime, DateTime.Now);
                } catch (CommandErrorException) {
                    throw;
                } catch (CommandFaultException) {
                    throw;
                } catch (Exception unkn) {
                    throw new UncategorizedCommandFaultException(executor, unkn, startTime, DateTime.Now);
                }

                // Added only after Execute returns without throwing; ExecutionEnded is read here,
                // after the work is done.
                responses.Add(new SuccessCommandResponse() {
                                                               CommandId = cmd.Id,
                                                               ExecutionStarted = startTime,
                                                               ExecutionEnded = DateTime.Now
                                                           });
            }
        }

        #endregion
    }
}
