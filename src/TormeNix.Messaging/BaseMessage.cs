/*
 * Each new message gets a fresh unique id and its local creation time when it is constructed.
 */
using System;

namespace TormeNix.Messaging
{
    public class BaseMessage
    {
        public BaseMessage()
        {
            MessageId = Guid.NewGuid();
            CreatedDateTime = DateTime.Now;
        }

        public Guid MessageId { get; set; }
        public DateTime CreatedDateTime { get; set; }
    }
}
