/*
 * Error with a fixed message for a missing statistic history record; it takes no arguments.
 */
namespace TormeNix.Core.Domain.Exceptions.ErrorExceptions.Statistics
{
    public class StatHistoryNotExistsErrorException : CoreErrorException
    {
        public StatHistoryNotExistsErrorException()
            : base("Statistic history record does not exist.")
        {
        }
    }
}
