/*
 * Checks how CommandService answers a batch when a command in it cannot run, and which commands
 * succeed while storing nothing. Counts takes a snapshot of the number of campaigns, keywords,
 * sites, proxies and flat statistics. Tests compare snapshots taken before and after a batch to
 * show that nothing was kept. Error responses name the failing command by its id, while faults
 * come from a command with no executor or from an exception the service reports as uncategorized.
 */
using System.Linq;
using System.Threading.Tasks;
using TormeNix.Core.Transport.Commands.Request;
using TormeNix.Core.Transport.Commands.Request.Campaigns;
using TormeNix.Core.Transport.Commands.Request.Keywords;
using TormeNix.Core.Transport.Commands.Request.Proxies;
using TormeNix.Core.Transport.Commands.Request.Sites;
using TormeNix.Core.Transport.Commands.Request.Statistics;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Core.Transport.Dto.Campaigns;
using TormeNix.Core.Transport.Dto.Keywords;
using TormeNix.Core.Transport.Dto.Proxies;
using TormeNix.Core.Transport.Dto.Sites;
using TormeNix.Core.Transport.Dto.Statistics;
using Xunit;

namespace TormeNix.Tests
{
    /// <summary>
    /// How a batch answers when a command fails, and the commands that must change nothing.
    /// </summary>
    [Collection("host")]
    public class CommandServiceRuleTests
    {
        private readonly HostFixture host;

        public CommandServiceRuleTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Row counts come from each service's list query, in a fixed order, so two snapshots
        /// compare element by element with Assert.Equal.
        /// </summary>
        private async Task<int[]> Counts()
        {
            return new[]
                {
                    (await host.Query<CampaignDto[]>("/CampaignsService/GetAll")).Length,
                    (await host.Query<KeywordDto[]>("/KeywordsService/GetAll")).Length,
                    (await host.Query<SiteDto[]>("/SitesService/GetAllSites")).Length,
                    (await host.Query<ProxyDto[]>("/ProxiesService/GetAllProxies")).Length,
                    (await host.Query<StatisticFullDataDto>("/StatisticsService/GetFullFlatStatistics")).Statistics.Length
                };
        }

        [Fact]
        public async Task BatchWhoseSecondCommandHitsExistingNameAnswersErrorAndLeavesNothing()
        {
            var existing = HostFixture.Unique("existing");
            // Creates a site, a keyword and a campaign under one name, which each batch's second
            // command then collides with.
            await host.ExecuteSuccessfully(new SaveSiteCommand { SiteUrl = existing }, new SaveKeywordCommand { KeywordName = existing }, new SaveCampaignCommand { CampaignName = existing });
            var before = await Counts();
            // Each batch pairs a command that would succeed on its own with one that reuses the
            // existing name, either as a save or as a rename.
            var batches = new[]
                {
                    new BaseCommand[] { new SaveSiteCommand { SiteUrl = HostFixture.Unique("new") }, new SaveSiteCommand { SiteUrl = existing } },
                    new BaseCommand[] { new SaveKeywordCommand { KeywordName = HostFixture.Unique("new") }, new SaveKeywordCommand { KeywordName = existing } },
                    new BaseCommand[] { new SaveCampaignCommand { CampaignName = HostFixture.Unique("new") }, new SaveCampaignCommand { CampaignName = existing } },
                    new BaseCommand[] { new SaveSiteCommand { SiteUrl = HostFixture.Unique("new") }, new UpdateKeywordNameCommand { KeywordName = existing } },
                    new BaseCommand[] { new SaveSiteCommand { SiteUrl = HostFixture.Unique("new") }, new UpdateCampaignNameCommand { CampaignName = existing } },
                    new BaseCommand[] { new SaveSiteCommand { SiteUrl = HostFixture.Unique("new") }, new UpdateSiteUrlCommand { SiteUrl = existing } }
                };

            foreach (var batch in batches)
            {
                // Batches run one at a time, so each is judged on its own response.
                var response = await host.Execute(batch);

                // A name clash is an error, not a fault, and the batch as a whole is not a
                // success.
                Assert.True(response.Error && !response.Success && !response.Fault);
                // The error is the last response; it carries the second command's id and quotes
                // the clashing name.
                var error = Assert.IsType<ErrorCommandResponse>(response.Responses.Last());
                Assert.Equal(batch[1].Id, error.CommandId);
                Assert.Contains(existing, error.Message);
            }
            // The counts match the snapshot, so no batch's first command left a row behind either.
            Assert.Equal(before, await Counts());
        }

        [Fact]
        public async Task UpdateStatsHistoryCommentsCommandForMissingStatisticAnswersError()
        {
            // Id -1 matches no statistic, so the update answers with a single error response.
            var response = await host.Execute(new UpdateStatsHistoryCommentsCommand { StatComments = new[] { new StatCommentDto { StatisticId = -1, Comment = "none" } } });

            Assert.True(response.Error);
            Assert.IsType<ErrorCommandResponse>(Assert.Single(response.Responses));
        }

        [Fact]
        public async Task ImportCommandsWithEmptyOrExistingNamesChangeNothing()
        {
            var existing = HostFixture.Unique("existing");
            await host.ExecuteSuccessfully(new SaveSiteCommand { SiteUrl = existing }, new SaveKeywordCommand { KeywordName = existing },
                                           new SaveCampaignCommand { CampaignName = existing }, new SaveProxyCommand { Name = existing, Address = existing });
            var before = await Counts();

            // Blank, empty, null and already stored names are skipped while the batch still
            // succeeds. A proxy counts as existing if either its name or its address is taken. A
            // check item with the unknown country code XX adds neither itself nor its new site.
            await host.ExecuteSuccessfully(
                new ImportSiteCommand { SiteUrl = " " }, new ImportSiteCommand { SiteUrl = existing },
                new ImportKeywordCommand { KeywordName = "" }, new ImportKeywordCommand { KeywordName = existing },
                new ImportCampaignCommand { CampaignName = null }, new ImportCampaignCommand { CampaignName = existing },
                new ImportProxyCommand { Address = " " }, new ImportProxyCommand { Name = existing, Address = "other" },
                new ImportProxyCommand { Name = "other", Address = existing },
                new ImportCheckItemCommand { KeywordName = existing, SiteUrl = HostFixture.Unique("http://site"), CountryCode = "XX" });

            Assert.Equal(before, await Counts());
        }

        [Fact]
        public async Task CommandWithoutExecutorAnswersFaultNamingIt()
        {
            // A bare BaseCommand has no executor registered, and the service answers with a
            // service fault that names the command type.
            var response = await host.Execute(new BaseCommand());

            Assert.True(response.Fault && !response.Success);
            Assert.Contains("Command executor for command BaseCommand was not found", Assert.IsType<ServiceFaultResponse>(Assert.Single(response.Responses)).Message);
        }

        [Fact]
        public async Task UncategorizedExceptionAnswersFaultWithCommandAndResultDetails()
        {
            // Site id -1 matches no site. The update throws, and the exception reaches the
            // response as a fault giving the command type and the exception type.
            var response = await host.Execute(new UpdateSiteUrlCommand { SiteId = -1, SiteUrl = HostFixture.Unique("http://site") });

            Assert.True(response.Fault);
            var fault = Assert.IsType<FaultCommandResponse>(Assert.Single(response.Responses));
            Assert.Equal("UpdateSiteUrlCommand", fault.CommandDetails);
            Assert.Equal("Uncategorized fault: NullReferenceException", fault.ResultDetails);
        }
    }
}
