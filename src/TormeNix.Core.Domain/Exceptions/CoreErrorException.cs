/*
 * Base class of the named error exceptions; it carries only a message.
 */
using System;

namespace TormeNix.Core.Domain.Exceptions
{
    public class CoreErrorException : Exception
    {
        public CoreErrorException(string message)
            : base(message)
        {
        }
    }
}
