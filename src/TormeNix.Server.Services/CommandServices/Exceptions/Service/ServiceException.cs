/*
 * Base for service-level failures, stamping each with the local time at which it was constructed.
 */
namespace TormeNix.Server.Services.CommandServices.Exceptions.Service {
    using System;

    public class ServiceException : Exception {
        protected ServiceException(string message, Exception innerException)
            : base(message, innerException) {
            OccurrenceTime = DateTime.Now;
        }

        public DateTime OccurrenceTime { get; protected set; }
    }
}
