/*
 * Runs the commands of one request through TransactedCommandService and wraps the per-command
 * results in an ExecuteCommandsResponse that echoes the request Id and records start and end
 * times. TransactedCommandService fills a result list that is passed in. ServiceException,
 * CommandErrorException and CommandFaultException are each caught, and each adds one failure entry
 * to that list and sets a matching combination of the Success, Fault and Error flags.
 * TransactedCommandService must be assigned before Execute is called.
 */
namespace TormeNix.Server.Services.CommandServices
{
    #region

    using System;
    using System.Collections.Generic;
    using Core.Transport.Commands.Request;
    using Core.Transport.Commands.Response;
    using Exceptions.Commands;
    using Exceptions.Service;
    using ServiceContracts.CommandServices;

    #endregion

    /// <summary>
    /// Class for CommandService.
    /// </summary>
    public class CommandService : ICommandService
    {
        #region ITransactedCommandService TransactedCommandService

        /// <summary>
        /// Gets or sets the TransactedCommandService value
        /// </summary>
        /// <value>
        /// The TransactedCommandService
        /// </value>
        public ITransactedCommandService TransactedCommandService { get; set; }

        #endregion

        /// <summary>
        /// Executes given commands in its own transaction and returns <see cref="ExecuteCommandsResponse"/> with results.
        /// </summary>
        /// <param name="executionRequest"><see cref="ExecuteCommandsRequest"/>.</param>
        /// <returns>Instance of <see cref="ExecuteCommandsResponse"/> with results provided.</returns>
        public ExecuteCommandsResponse Execute(ExecuteCommandsRequest executionRequest)
        {
            // The array is handed to TransactedCommandService as it is, with no null or empty
            // check here.
            BaseCommand[] commands = executionRequest.Commands;

            var response = new ExecuteCommandsResponse
                            {
                                Id=executionRequest.Id,
                                ExecutionStarted=DateTime.Now
                            };

            // TransactedCommandService.Execute fills this list. If it throws, the entries it added
            // before the throw are kept, and the catch blocks append the failure entry after them.
            var responses = new List<ServiceResponse>();

            try
            {
                TransactedCommandService.Execute(responses, commands);

                response.Success = true;
                response.Fault = false;
                response.Error = false;
            }
            catch(ServiceException x)
            {
                // The inner message is appended with no separator, so an outer "Failed" and an
                // inner "Timeout" produce "FailedTimeout". The other two handlers build their
                // message the same way.
                string message = x.Message;

                if (x.InnerException != null)
                {
                    message += x.InnerException.Message;
                }

                // A ServiceException carries no command data, so this fault entry has only a
                // timestamp and the message.
                responses.Add(new ServiceFaultResponse { Created = DateTime.Now, Message = message });

                response.Success = false;
                response.Fault = true;
                response.Error = false;
            }
            catch (CommandErrorException x)
            {
                string message = x.Message;

                if (x.InnerException != null)
                {
                    message += x.InnerException.Message;
                }

                // The exception carries the failing command's id, its timing and its detail texts,
                // and these are copied into the error entry.
                responses.Add(new ErrorCommandResponse {CommandId=x.CommandId, Message = message, ExecutionStarted = x.StartTime, ExecutionEnded = x.EndTime, CommandDetails = x.CommandDetails, ResultDetails = x.ResultDetails});

                response.Success = false;
                response.Fault = false;
                response.Error = true;
            }
            catch (CommandFaultException x)
            {
                string message = x.Message;

                if (x.InnerException != null)
                {
                    message += x.InnerException.Message;
                }

                responses.Add(new FaultCommandResponse { CommandId = x.CommandId, Message = message, ExecutionStarted = x.StartTime, ExecutionEnded = x.EndTime, CommandDetails = x.CommandDetails, ResultDetails = x.ResultDetails });

                response.Success = false;
                response.Fault = true;
                response.Error = false;
            }
            finally
            {
                // This runs even for exception types not caught above. Those exceptions then
                // propagate, and no response is returned.
                response.ExecutionEnded = DateTime.Now;
            }

            // After a caught exception, the array holds any results added before the throw,
            // followed by the single failure entry.
            response.Responses = responses.ToArray();

            return response;
        }
    }
}
