/*
 * A batch of commands under its own Guid, posted together to /CommandService/Execute.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request
{
    [Serializable]
    public class ExecuteCommandsRequest
    {
        public Guid Id { get; set; }
        public BaseCommand[] Commands { get; set; }
    }
}
