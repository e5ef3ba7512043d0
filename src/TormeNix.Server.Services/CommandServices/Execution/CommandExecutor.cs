/*
 * Generic base for executors. The service assigns the untyped Command, and subclasses read it
 * through TypedCommand, which casts it to the command type T.
 */
namespace TormeNix.Server.Services.CommandServices.Execution {
    using Core.Transport.Commands.Request;

    public abstract class CommandExecutor<T> : ICommandExecutor where T : BaseCommand {
        #region ICommandExecutor Members

        public BaseCommand Command { get; set; }

        public T TypedCommand {
            get { return (T)Command; }
        }

        public abstract void Execute();

        public abstract string CommandDetails { get; }

        #endregion
    }
}
