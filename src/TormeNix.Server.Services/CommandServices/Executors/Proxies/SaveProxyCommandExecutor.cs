/*
 * Saves a new Proxy whose fields are copied from the command exactly as sent. There is no
 * trimming, no check for blank values, and no lookup for an existing proxy with the same name or
 * address.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Proxies
{
    #region

    using Core.Domain.Entities.Proxies;
    using Core.Domain.Repositories.Proxies;
    using Core.Transport.Commands.Request.Proxies;
    using Messages;
    using Execution;

    #endregion

    public class SaveProxyCommandExecutor : CommandExecutor<SaveProxyCommand>
    {
        #region IProxyRepository ProxyRepository

        /// <summary>
        /// Gets or sets the ProxyRepository value
        /// </summary>
        /// <value>
        /// The ProxyRepository
        /// </value>
        public IProxyRepository ProxyRepository { get; set; }

        #endregion

        public override void Execute()
        {
            // Name and Address are taken as given. A blank Name is not replaced by the address,
            // unlike the import path.
            var proxy = new Proxy()
                                  {
                                      Name=TypedCommand.Name,
                                      Address=TypedCommand.Address,
                                      Port=TypedCommand.Port,
                                      Login=TypedCommand.Login,
                                      Password=TypedCommand.Password,
                                      Description=TypedCommand.Description
                                  };

            ProxyRepository.Save(proxy);
        }

        public override string CommandDetails
        {
            // The message is formatted with the command's Name.
            get { return string.Format(Commands.SaveProxyCommand, TypedCommand.Name); }
        }
    }
}
