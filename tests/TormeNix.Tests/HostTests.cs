/*
 * Smoke tests that the host starts with seeded countries and that a single command batch
 * round-trips.
 */
using System.Linq;
using System.Threading.Tasks;
using TormeNix.Core.Transport.Commands.Request.Sites;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Core.Transport.Dto.Countries;
using TormeNix.Core.Transport.Dto.Sites;
using Xunit;

namespace TormeNix.Tests
{
    [Collection("host")]
    public class HostTests
    {
        private readonly HostFixture host;

        public HostTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public async Task StartsAndServesSeededCountries()
        {
            var countries = await host.Query<CountryDto[]>("/CountriesService/GetAllCountries");

            // GB with the Google domain co.uk is present without any test adding it, so it comes
            // from startup seeding.
            Assert.Contains(countries, c => c.Code == "GB" && c.GoogleTopLevelDomain == "co.uk");
        }

        [Fact]
        public async Task SaveSiteCommandBatchSucceedsAndSiteIsListed()
        {
            var url = HostFixture.Unique("http://site");

            var response = await host.Execute(new SaveSiteCommand { SiteUrl = url });

            Assert.True(response.Success);
            // A single successful command answers with exactly one success response.
            Assert.IsType<SuccessCommandResponse>(Assert.Single(response.Responses));
            Assert.Contains(await host.Query<SiteDto[]>("/SitesService/GetAllSites"), s => s.Url == url);
        }
    }
}
