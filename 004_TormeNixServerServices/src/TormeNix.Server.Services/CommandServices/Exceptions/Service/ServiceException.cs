namespace TormeNix.Server.Services.CommandServices.Exceptions.Service {
    using System;

    public class ServiceException : Exception {
        protected ServiceException(string message, Exception innerException)
            : base(message, innerException) {
            OccurenceTime = DateTime.Now;
        }

        public DateTime OccurenceTime { get; protected set; }
    }
}
