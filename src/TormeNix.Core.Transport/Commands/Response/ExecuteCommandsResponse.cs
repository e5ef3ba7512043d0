/*
 * Outcome of one command batch: start and end times, Success, Fault and Error flags, and service
 * messages; the POST endpoint commits only when Success is true.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Response
{
    [Serializable]
    public class ExecuteCommandsResponse
    {
        public Guid Id { get; set; }
        public DateTime ExecutionStarted { get; set; }
        public DateTime ExecutionEnded { get; set; }
        public bool Success { get; set; }
        public bool Fault { get; set; }
        public bool Error { get; set; }
        public ServiceResponse[] Responses { get; set; }
    }
}
