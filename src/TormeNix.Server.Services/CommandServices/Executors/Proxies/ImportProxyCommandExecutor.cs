/*
 * Imports a proxy. The address and name are normalized first, and the command is skipped when the
 * address is blank or when a proxy with the same name or address already exists. Otherwise a new
 * Proxy is saved and, if the country code resolves, linked to that country. Address and Name are
 * rewritten on the command itself, so CommandDetails shows the normalized name once Execute has
 * run past these steps.
 */
namespace TormeNix.Server.Services.CommandServices.Executors.Proxies
{
    #region

    using Core.Domain.Entities.Countries;
    using Core.Domain.Entities.Proxies;
    using Core.Domain.Repositories.Proxies;
    using Core.Transport.Commands.Request.Proxies;
    using Messages;
    using Core.Domain.Repositories.Countries;
    using Execution;

    #endregion

    public class ImportProxyCommandExecutor : CommandExecutor<ImportProxyCommand>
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

        #region ICountryRepository CountryRepository

        /// <summary>
        /// Gets or sets the CountryRepository value
        /// </summary>
        /// <value>
        /// The CountryRepository
        /// </value>
        public ICountryRepository CountryRepository { get; set; }

        #endregion

        public override void Execute()
        {
            // A whitespace-only address skips the import before any field is rewritten.
            if (string.IsNullOrEmpty(TypedCommand.Address) || TypedCommand.Address.Trim().Length == 0)
            {
                return;
            }

            // The trimmed value is written back to the command, so the duplicate checks and the
            // saved Proxy all use it.
            TypedCommand.Address = TypedCommand.Address.Trim();

            if (string.IsNullOrEmpty(TypedCommand.Name) || TypedCommand.Name.Trim().Length == 0)
            {
                TypedCommand.Name = TypedCommand.Address;
            }
            else
            {
                TypedCommand.Name = TypedCommand.Name.Trim();
            }

            if (ProxyRepository.GetByName(TypedCommand.Name) != null)
            {
                // Proxy already exists.
                return;
            }

            // A match on either the name or the address is enough to skip the import silently.
            if (ProxyRepository.GetByAddress(TypedCommand.Address) != null)
            {
                return;
            }

            Country country = null;
            // When the code is blank or unknown, country stays null and the proxy is still saved,
            // just with no country link.
            if (!string.IsNullOrWhiteSpace(TypedCommand.CountryCode))
            {
                country = CountryRepository.GetByCode(TypedCommand.CountryCode.Trim());
            }

            var proxy = new Proxy
                                 {
                                     Name = TypedCommand.Name,
                                     Address = TypedCommand.Address,
                                     Port = TypedCommand.Port,
                                     Login = TypedCommand.Login,
                                     Password = TypedCommand.Password,
                                     Description = TypedCommand.Description,
                                 };

            ProxyRepository.Save(proxy);

            if (country != null)
            {
                // This reads proxy.Id, so it is placed after Save.
                ProxyRepository.AssociateProxyWithCountry(proxy.Id, country.Id);
            }
        }

        public override string CommandDetails
        {
            get { return string.Format(Commands.ImportProxyCommand, TypedCommand.Name); }
        }
    }
}
