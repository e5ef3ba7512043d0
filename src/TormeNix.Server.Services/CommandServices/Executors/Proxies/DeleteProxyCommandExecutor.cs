/*
 * Executor that deletes one proxy by id. A missing proxy does nothing rather than raise an error,
 * so repeating the command has no further effect.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Proxies {
    using Core.Domain.Repositories.Proxies;
    using Core.Transport.Commands.Request.Proxies;
    using Execution;
    using Messages;

    public class DeleteProxyCommandExecutor
        : CommandExecutor<DeleteProxyCommand> {
        public IProxyRepository ProxyRepository { get; set; }

        #region CommandExecutor Members

        public override void Execute() {
            var proxy = ProxyRepository.GetById(TypedCommand.ProxyId);
            if (proxy == null) {
                // do nothing
                return;
            }

            ProxyRepository.Delete(proxy);
        }

        public override string CommandDetails {
            // The description uses the name sent in the command, not one read from the repository.
            get { return string.Format(Commands.DeleteProxyCommand, TypedCommand.ProxyName); }
        }

        #endregion
    }
}
