/*
 * Starts the server application in process against an emptied PostgreSQL test database and gives
 * tests one HTTP client for posting command batches and running GET queries. InitializeAsync must
 * finish before any test runs. xUnit shares one instance across every class in the host
 * collection, so data persists between tests and names are made unique instead.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Npgsql;
using TormeNix.Core.Transport.Commands.Request;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Server.Services.ApplicationHost;
using Xunit;

namespace TormeNix.Tests
{
    /// <summary>
    /// The program's own web application on a loopback port, against the emptied tormenix_test database.
    /// </summary>
    public class HostFixture : IAsyncLifetime
    {
        private const string ConnectionString = "Host=localhost;Database=tormenix_test;Username=tormenix;Password=tormenix";
        private WebApplication app;
        private HttpClient client;
        private JsonSerializerOptions options;

        public async Task InitializeAsync()
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                // Dropping and recreating the public schema empties the database, so the tables
                // and seeded rows come from the application as it starts.
                new NpgsqlCommand("drop schema public cascade; create schema public", connection).ExecuteNonQuery();
            }
            // Port 0 lets the operating system choose a free port, which is then read back from
            // app.Urls.
            app = Program.CreateApp(new[] { "--urls=http://127.0.0.1:0", "--ConnectionStrings:TormeNix=" + ConnectionString });
            await app.StartAsync();
            client = new HttpClient { BaseAddress = new Uri(app.Urls.First()) };
            // The client uses the server's own JSON settings so requests and responses serialize
            // the same way on both sides.
            options = app.Services.GetRequiredService<IOptions<JsonOptions>>().Value.SerializerOptions;
        }

        public Task DisposeAsync()
        {
            return app.StopAsync();
        }

        public async Task<ExecuteCommandsResponse> Execute(params BaseCommand[] commands)
        {
            var response = await client.PostAsJsonAsync("/CommandService/Execute", new ExecuteCommandsRequest { Commands = commands }, options);
            // Errors and faults arrive inside a successful HTTP response, so only transport-level
            // failures throw here.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<ExecuteCommandsResponse>(options);
        }

        public async Task ExecuteSuccessfully(params BaseCommand[] commands)
        {
            Assert.True((await Execute(commands)).Success);
        }

        public Task<T> Query<T>(string pathAndQuery)
        {
            return client.GetFromJsonAsync<T>(pathAndQuery, options);
        }

        public static string Unique(string prefix)
        {
            // The N format gives 32 hex digits without hyphens; for example, Unique("keyword") is
            // "keyword-" followed by those digits.
            return prefix + "-" + Guid.NewGuid().ToString("N");
        }
    }

    /// <summary>
    /// Binds the collection name used in each test class's Collection attribute to the one shared
    /// fixture.
    /// </summary>
    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}
