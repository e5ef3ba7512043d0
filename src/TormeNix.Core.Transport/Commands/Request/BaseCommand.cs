/*
 * Base class for commands; each instance gets a new random Guid when it is constructed.
 */
using System;

namespace TormeNix.Core.Transport.Commands.Request
{
    [Serializable]
    public class BaseCommand
    {
        public BaseCommand()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
    }
}
