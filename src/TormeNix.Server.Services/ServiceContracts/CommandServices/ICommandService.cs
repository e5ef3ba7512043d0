/*
 * Contract of the batch command endpoint: it runs an ExecuteCommandsRequest and reports the
 * outcome in one response.
 */
using TormeNix.Core.Transport.Commands.Request;
using TormeNix.Core.Transport.Commands.Response;

namespace TormeNix.Server.ServiceContracts.CommandServices
{
    public interface ICommandService
    {
        ExecuteCommandsResponse Execute(ExecuteCommandsRequest executionRequest);
    }
}
