/*
 * Exercises the campaign, keyword and site commands end to end against the shared host. Each test
 * posts commands through ExecuteSuccessfully and then reads state back over the GET query routes.
 * Names and URLs come from HostFixture.Unique, which keeps tests apart in the shared database.
 * Tests that do not delete leave their rows in place.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TormeNix.Core.Transport.Commands.Request.Campaigns;
using TormeNix.Core.Transport.Commands.Request.Keywords;
using TormeNix.Core.Transport.Commands.Request.Sites;
using TormeNix.Core.Transport.Dto.Campaigns;
using TormeNix.Core.Transport.Dto.Keywords;
using TormeNix.Core.Transport.Dto.Sites;
using Xunit;

namespace TormeNix.Tests
{
    /// <summary>
    /// Campaign, keyword and site commands, each read back through its query service.
    /// </summary>
    [Collection("host")]
    public class CatalogueCommandTests
    {
        /// <summary>
        /// Shared through the xUnit "host" collection, so every test class in it uses the same
        /// running host.
        /// </summary>
        private readonly HostFixture host;

        public CatalogueCommandTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Gives null when no campaign has that name, because the GET route sends the literal null;
        /// escaping keeps any characters in the name intact in the query string.
        /// </summary>
        private Task<CampaignDto> Campaign(string name)
        {
            return host.Query<CampaignDto>("/CampaignsService/GetByName?name=" + Uri.EscapeDataString(name));
        }

        /// <summary>
        /// Same lookup for keywords, also null when the name is absent.
        /// </summary>
        private Task<KeywordDto> Keyword(string name)
        {
            return host.Query<KeywordDto>("/KeywordsService/GetByName?name=" + Uri.EscapeDataString(name));
        }

        /// <summary>
        /// Sites have no by-URL query, so this scans all sites; SingleOrDefault gives null when no
        /// site matches and throws when two share the URL.
        /// </summary>
        private async Task<SiteDto> Site(string url)
        {
            return (await host.Query<SiteDto[]>("/SitesService/GetAllSites")).SingleOrDefault(s => s.Url == url);
        }

        [Fact]
        public async Task SaveCampaignCommandSavesCampaign()
        {
            var name = HostFixture.Unique("campaign");
            await host.ExecuteSuccessfully(new SaveCampaignCommand { CampaignName = name });
            // Reading the entity back by name proves that it was stored under exactly that name.
            Assert.Equal(name, (await Campaign(name)).Name);
        }

        [Fact]
        public async Task ImportCampaignCommandSavesTrimmedName()
        {
            var name = HostFixture.Unique("campaign");
            // Padding on both sides has to be trimmed: an exact match on the unpadded name proves
            // that it was.
            await host.ExecuteSuccessfully(new ImportCampaignCommand { CampaignName = "  " + name + " " });
            // Checks the full list instead of GetByName, so a padded stored name would show up as
            // a failure here.
            Assert.Contains(await host.Query<CampaignDto[]>("/CampaignsService/GetAll"), c => c.Name == name);
        }

        [Fact]
        public async Task UpdateCampaignNameCommandRenamesCampaign()
        {
            var name = HostFixture.Unique("campaign");
            var newName = HostFixture.Unique("campaign");
            await host.ExecuteSuccessfully(new SaveCampaignCommand { CampaignName = name });
            // The ID is taken before the rename, so the renamed row can be shown to be the same
            // entity.
            var id = (await Campaign(name)).Id;

            await host.ExecuteSuccessfully(new UpdateCampaignNameCommand { CampaignId = id, CampaignName = newName });

            // Same ID under the new name: the rename was an update, not a new row.
            Assert.Equal(id, (await Campaign(newName)).Id);
            // The old name no longer resolves, so no copy was left behind.
            Assert.Null(await Campaign(name));
        }

        [Fact]
        public async Task DeleteCampaignCommandDeletesCampaign()
        {
            var name = HostFixture.Unique("campaign");
            await host.ExecuteSuccessfully(new SaveCampaignCommand { CampaignName = name });
            // Sends both the ID, looked up by name first, and the name.
            await host.ExecuteSuccessfully(new DeleteCampaignCommand { CampaignId = (await Campaign(name)).Id, CampaignName = name });
            // A null lookup after the delete shows that the row is gone.
            Assert.Null(await Campaign(name));
        }

        [Fact]
        public async Task SaveKeywordCommandSavesKeyword()
        {
            var name = HostFixture.Unique("keyword");
            await host.ExecuteSuccessfully(new SaveKeywordCommand { KeywordName = name });
            // Reading the keyword back by name proves that it was stored under exactly that name.
            Assert.Equal(name, (await Keyword(name)).Name);
        }

        [Fact]
        public async Task ImportKeywordCommandSavesTrimmedName()
        {
            var name = HostFixture.Unique("keyword");
            // Padding differs from the campaign case: one space before, two after, and both must
            // be trimmed.
            await host.ExecuteSuccessfully(new ImportKeywordCommand { KeywordName = " " + name + "  " });
            Assert.Contains(await host.Query<KeywordDto[]>("/KeywordsService/GetAll"), k => k.Name == name);
        }

        [Fact]
        public async Task UpdateKeywordNameCommandRenamesKeyword()
        {
            var name = HostFixture.Unique("keyword");
            var newName = HostFixture.Unique("keyword");
            await host.ExecuteSuccessfully(new SaveKeywordCommand { KeywordName = name });
            // The ID is taken before the rename, so the renamed keyword can be matched to it.
            var id = (await Keyword(name)).Id;

            await host.ExecuteSuccessfully(new UpdateKeywordNameCommand { KeywordId = id, KeywordName = newName });

            // Same ID under the new name, which proves an update rather than an insert.
            Assert.Equal(id, (await Keyword(newName)).Id);
            // The old name no longer resolves.
            Assert.Null(await Keyword(name));
        }

        [Fact]
        public async Task DeleteKeywordCommandDeletesKeyword()
        {
            var name = HostFixture.Unique("keyword");
            await host.ExecuteSuccessfully(new SaveKeywordCommand { KeywordName = name });
            // Sends both the ID, looked up by name first, and the name.
            await host.ExecuteSuccessfully(new DeleteKeywordCommand { KeywordId = (await Keyword(name)).Id, KeywordName = name });
            // A null lookup after the delete shows that the keyword is gone.
            Assert.Null(await Keyword(name));
        }

        [Fact]
        public async Task ImportSiteCommandSavesTrimmedUrl()
        {
            var url = HostFixture.Unique("http://site");
            // The URL is padded with one space on each side.
            await host.ExecuteSuccessfully(new ImportSiteCommand { SiteUrl = " " + url + " " });
            // Found only if the stored URL equals the trimmed one exactly.
            Assert.NotNull(await Site(url));
        }

        [Fact]
        public async Task UpdateSiteUrlCommandChangesUrl()
        {
            var url = HostFixture.Unique("http://site");
            var newUrl = HostFixture.Unique("http://site");
            await host.ExecuteSuccessfully(new SaveSiteCommand { SiteUrl = url });
            // The ID is read before the change, so the updated site can be matched to it.
            var id = (await Site(url)).Id;

            await host.ExecuteSuccessfully(new UpdateSiteUrlCommand { SiteId = id, SiteUrl = newUrl });

            // Same ID under the new URL: the URL was changed in place.
            Assert.Equal(id, (await Site(newUrl)).Id);
            // The old URL no longer matches any site, so no second row exists.
            Assert.Null(await Site(url));
        }

        [Fact]
        public async Task DeleteSiteCommandDeletesSite()
        {
            var url = HostFixture.Unique("http://site");
            await host.ExecuteSuccessfully(new SaveSiteCommand { SiteUrl = url });
            // Sends both the ID, found by scanning all sites, and the URL.
            await host.ExecuteSuccessfully(new DeleteSiteCommand { SiteId = (await Site(url)).Id, SiteUrl = url });
            // The scan finds no site with this URL after the delete.
            Assert.Null(await Site(url));
        }
    }
}
