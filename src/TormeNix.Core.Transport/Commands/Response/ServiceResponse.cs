/*
 * A timestamped message; Program registers its subclasses for "$type" JSON.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Response
{
    [Serializable]
    public class ServiceResponse
    {
        public DateTime Created { get; set; }
        public string Message { get; set; }
    }
}
