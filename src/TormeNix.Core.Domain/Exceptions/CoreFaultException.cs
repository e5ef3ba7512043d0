/*
 * Exception type separate from CoreErrorException, also carrying only a message.
 */
using System;

namespace TormeNix.Core.Domain.Exceptions
{
    public class CoreFaultException : Exception
    {
        public CoreFaultException(string message)
            : base(message)
        {
        }
    }
}
