/*
 * Runs proxy commands through the shared host and reads the results back, by proxy name from the
 * proxy list or by id from the proxy view data. SaveProxy creates a proxy with port 8080 and an
 * address made of its name plus .proxy, then returns the id the server gave it. Country
 * association is checked through ProxyCountryId in the view data, which is null when a proxy has
 * no country.
 */
using System.Linq;
using System.Threading.Tasks;
using TormeNix.Core.Transport.Commands.Request.Proxies;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Core.Transport.Dto.Countries;
using TormeNix.Core.Transport.Dto.Proxies;
using Xunit;

namespace TormeNix.Tests
{
    /// <summary>
    /// Proxy commands, read back through ProxiesService.
    /// </summary>
    [Collection("host")]
    public class ProxyCommandTests
    {
        private readonly HostFixture host;

        public ProxyCommandTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Matches by name, returning null once the proxy is gone.
        /// </summary>
        private async Task<ProxyDto> Proxy(string name)
        {
            return (await host.Query<ProxyDto[]>("/ProxiesService/GetAllProxies")).SingleOrDefault(p => p.Name == name);
        }

        private Task<ProxyViewDataDto> ViewData(int proxyId)
        {
            return host.Query<ProxyViewDataDto>("/ProxiesService/GetProxyViewData?proxyId=" + proxyId);
        }

        /// <summary>
        /// Country ids come from the server's seeded list, so tests look them up by code rather
        /// than fixing them.
        /// </summary>
        private async Task<int> CountryId(string code)
        {
            return (await host.Query<CountryDto[]>("/CountriesService/GetAllCountries")).Single(c => c.Code == code).Id;
        }

        private async Task<int> SaveProxy(string name)
        {
            await host.ExecuteSuccessfully(new SaveProxyCommand { Name = name, Address = name + ".proxy", Port = 8080 });
            return (await Proxy(name)).Id;
        }

        [Fact]
        public async Task SaveProxyCommandSavesProxy()
        {
            var name = HostFixture.Unique("proxy");
            await host.ExecuteSuccessfully(new SaveProxyCommand { Name = name, Address = "10.0.0.1", Port = 3128, Login = "user" });

            var proxy = await Proxy(name);
            Assert.Equal(3128, proxy.Port);
            Assert.Equal("user", proxy.Login);
        }

        [Fact]
        public async Task ImportProxyCommandSavesProxyAssociatedWithCountry()
        {
            var address = HostFixture.Unique("proxy");
            // The address has a leading space and no name is given. The test then finds the proxy
            // under the bare address as its name, so the import trims the address and names the
            // proxy after it.
            await host.ExecuteSuccessfully(new ImportProxyCommand { Address = " " + address, Port = 80, CountryCode = "FR" });

            var viewData = await ViewData((await Proxy(address)).Id);
            Assert.Equal(address, viewData.Proxy.Address);
            Assert.Equal(await CountryId("FR"), viewData.ProxyCountryId);
            // The view data also lists all countries, not only the associated one.
            Assert.Contains(viewData.Countries, c => c.Code == "DE");
        }

        [Fact]
        public async Task UpdateProxyCommandUpdatesProxyAndReassociatesCountry()
        {
            var id = await SaveProxy(HostFixture.Unique("proxy"));
            var newName = HostFixture.Unique("proxy");
            var germany = await CountryId("DE");

            await host.ExecuteSuccessfully(new UpdateProxyCommand { ProxyId = id, Name = newName, Address = "new.proxy", Port = 81, AssociatedCountryId = germany });

            var viewData = await ViewData(id);
            Assert.Equal(newName, viewData.Proxy.Name);
            Assert.Equal("new.proxy", viewData.Proxy.Address);
            Assert.Equal(81, viewData.Proxy.Port);
            Assert.Equal(germany, viewData.ProxyCountryId);

            // Leaving AssociatedCountryId unset in an update removes the association.
            await host.ExecuteSuccessfully(new UpdateProxyCommand { ProxyId = id, Name = newName, Address = "new.proxy", Port = 81 });
            Assert.Null((await ViewData(id)).ProxyCountryId);
        }

        [Fact]
        public async Task DeleteProxyCommandDeletesProxy()
        {
            var name = HostFixture.Unique("proxy");
            var id = await SaveProxy(name);
            // The proxy is given a country association before it is deleted, so the delete must
            // succeed while that association exists.
            await host.ExecuteSuccessfully(new AssociateProxyWithCountryCommand { ProxyName = name, CountryCode = "US" });

            await host.ExecuteSuccessfully(new DeleteProxyCommand { ProxyId = id, ProxyName = name });

            Assert.Null(await Proxy(name));
        }

        [Fact]
        public async Task AssociateProxyWithCountryCommandReplacesAssociation()
        {
            var name = HostFixture.Unique("proxy");
            var id = await SaveProxy(name);

            // Two associations in one batch: the second replaces the first, leaving GB.
            await host.ExecuteSuccessfully(new AssociateProxyWithCountryCommand { ProxyName = name, CountryCode = "US" },
                                           new AssociateProxyWithCountryCommand { ProxyName = name, CountryCode = "GB" });

            Assert.Equal(await CountryId("GB"), (await ViewData(id)).ProxyCountryId);
        }

        [Fact]
        public async Task DeleteAllUnusedProxiesCommandKeepsProxyThatCheckItemUses()
        {
            var used = HostFixture.Unique("proxy");
            var unused = HostFixture.Unique("proxy");
            await SaveProxy(used);
            await SaveProxy(unused);
            // The import refers to the first proxy by name, which makes it in use by a check item.
            await host.ExecuteSuccessfully(new ImportCheckItemCommand { KeywordName = HostFixture.Unique("keyword"), SiteUrl = HostFixture.Unique("http://site"), CountryCode = "US", ProxyName = used });

            // Unused means not referenced by any check item, so unused proxies from other tests
            // are deleted too.
            await host.ExecuteSuccessfully(new DeleteAllUnusedProxiesCommand());

            Assert.NotNull(await Proxy(used));
            Assert.Null(await Proxy(unused));
        }
    }
}
