/*
 * Overwrites a proxy loaded by ProxyId. Name and address go through a dedicated repository call,
 * the other fields are set on the entity and saved with Update, and then its country link is
 * rebuilt from the command.
 */
using TormeNix.Core.Domain.Repositories.Proxies;
using TormeNix.Core.Transport.Commands.Request.Proxies;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Proxies
{
    public class UpdateProxyCommandExecutor : CommandExecutor<UpdateProxyCommand>
    {
        public IProxyRepository ProxyRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var proxy = ProxyRepository.GetById(TypedCommand.ProxyId);
            ProxyRepository.UpdateNameAndAddress(proxy, TypedCommand.Name, TypedCommand.Address);
            proxy.Port = TypedCommand.Port;
            proxy.Login = TypedCommand.Login;
            proxy.Password = TypedCommand.Password;
            proxy.Description = TypedCommand.Description;
            ProxyRepository.Update(proxy);
            // Associations are cleared on every call, so a null AssociatedCountryId leaves the
            // proxy linked to no country, while a value re-links it to that one country id.
            ProxyRepository.CleanProxyCountryAssociations(TypedCommand.ProxyId);
            if (TypedCommand.AssociatedCountryId != null) ProxyRepository.AssociateProxyWithCountry(TypedCommand.ProxyId, TypedCommand.AssociatedCountryId.Value);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.UpdateProxyCommand, TypedCommand.Name); }
        }
    }
}
