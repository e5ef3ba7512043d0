/*
 * Links a proxy, found by name, to a country, found by code, replacing the country links the proxy
 * already had. Both repositories are settable properties that must be assigned before Execute.
 */
using TormeNix.Core.Domain.Repositories.Countries;
using TormeNix.Core.Domain.Repositories.Proxies;
using TormeNix.Core.Transport.Commands.Request.Proxies;
using TormeNix.Server.Services.CommandServices.Execution;
using TormeNix.Server.Services.Messages;

namespace TormeNix.Server.Services.CommandServices.Executors.Proxies
{
    public class AssociateProxyWithCountryCommandExecutor : CommandExecutor<AssociateProxyWithCountryCommand>
    {
        public IProxyRepository ProxyRepository
        {
            get; set;
        }

        public ICountryRepository CountryRepository
        {
            get; set;
        }

        public override void Execute()
        {
            var proxy = ProxyRepository.GetByName(TypedCommand.ProxyName);
            var country = CountryRepository.GetByCode(TypedCommand.CountryCode);
            // If either lookup finds nothing, the method returns before touching the existing
            // associations, so an unknown name or code leaves them as they were.
            if (proxy == null || country == null) return;
            // Clearing before associating makes this a replacement, not an addition, of the
            // proxy's country links.
            ProxyRepository.CleanProxyCountryAssociations(proxy.Id);
            ProxyRepository.AssociateProxyWithCountry(proxy.Id, country.Id);
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.AssociateProxyWithCountryCommand, TypedCommand.ProxyName, TypedCommand.CountryCode); }
        }
    }
}
