/*
 * Declares a single entry point that takes an array of commands together with a list of service
 * responses.
 */
using System.Collections.Generic;
using TormeNix.Core.Transport.Commands.Request;
using TormeNix.Core.Transport.Commands.Response;

namespace TormeNix.Server.Services.CommandServices
{
    public interface ITransactedCommandService
    {
        void Execute(IList<ServiceResponse> responses, BaseCommand[] commands);
    }
}
