/*
 * Executor that asks the proxy repository to remove every proxy it considers unused. The command
 * carries no parameters, and the repository decides which proxies count as unused.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Proxies {
    using Core.Domain.Repositories.Proxies;
    using Core.Transport.Commands.Request.Proxies;
    using Execution;
    using Messages;

    public class DeleteAllUnusedProxiesCommandExecutor
        : CommandExecutor<DeleteAllUnusedProxiesCommand> {
        public IProxyRepository ProxyRepository { get; set; }

        #region CommandExecutor Members

        public override void Execute() {
            ProxyRepository.DeleteAllUnusedProxies();
        }

        public override string CommandDetails {
            get { return string.Format(Commands.DeleteAllUnusedProxiesCommand); }
        }

        #endregion
    }
}
