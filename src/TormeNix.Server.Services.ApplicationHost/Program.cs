/*
 * Builds and runs the HTTP back end in a fixed order: the bootstrapper first, then the web app,
 * then an NHibernate session factory that takes its connection string from the app configuration,
 * then schema creation, then the Autofac container with its global service locator. Each request
 * gets its own session, bound as the current session. POST runs a whole command batch in one
 * transaction, which is committed only on success. GET calls a query service method by reflection,
 * choosing the method from the route and the names in the query string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization.Metadata;
using Autofac;
using CommonServiceLocator;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Dialect;
using NHibernate.Driver;
using TormeNix.Core.Domain.NHibernate.Repositories;
using TormeNix.Core.Transport.Commands.Request;
using TormeNix.Core.Transport.Commands.Response;
using TormeNix.Server.ServiceContracts.CommandServices;
using TormeNix.Server.Services.CommandServices;

namespace TormeNix.Server.Services.ApplicationHost
{
    /// <summary>
    /// The start of the back end: NHibernate on PostgreSQL, the Autofac container and the HTTP endpoints.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // CreateApp returns the configured app without starting it; Run blocks until shutdown.
            CreateApp(args).Run();
        }

        public static WebApplication CreateApp(string[] args)
        {
            AppHostBootStrapper.Configure();

            var builder = WebApplication.CreateBuilder(args);
            // Without this modifier, System.Text.Json would read Commands as plain BaseCommand and
            // drop subclass fields; with it, each command and response carries a "$type"
            // discriminator.
            builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.TypeInfoResolver =
                new DefaultJsonTypeInfoResolver { Modifiers = { AddDerivedTypes } });
            // The app is built before NHibernate because its configuration supplies the connection
            // string.
            var app = builder.Build();

            var configuration = new Configuration();
            configuration.DataBaseIntegration(db =>
                {
                    db.Driver<NpgsqlDriver>();
                    db.Dialect<PostgreSQL83Dialect>();
                    // Reads the TormeNix entry under ConnectionStrings.
                    db.ConnectionString = app.Configuration.GetConnectionString("TormeNix");
                });
            // async_local keeps the current session in the async flow, so the session that the
            // middleware binds is still current after awaits and inside the endpoint handlers.
            configuration.SetProperty(NHibernate.Cfg.Environment.CurrentSessionContextClass, "async_local");
            // Loads the NHibernate mappings embedded in the repository assembly.
            configuration.AddAssembly(typeof(NHibernateRepository<,>).Assembly);
            var sessionFactory = configuration.BuildSessionFactory();
            // Runs once at startup, before any request, on its own session.
            ApplySchema(sessionFactory);

            var containerBuilder = new ContainerBuilder();
            // One session factory, shared by every repository that the container resolves.
            containerBuilder.RegisterInstance(sessionFactory);
            // Any type whose name ends in Repository is registered under all its interfaces, so
            // resolving ICampaignRepository yields whichever class implements it.
            containerBuilder.RegisterAssemblyTypes(typeof(NHibernateRepository<,>).Assembly)
                .Where(type => type.Name.EndsWith("Repository")).AsImplementedInterfaces();
            // Services and executors are registered as themselves and under their interfaces, with
            // settable properties injected; the name suffix is the only filter, so renaming a
            // class can drop it from the container.
            containerBuilder.RegisterAssemblyTypes(typeof(CommandService).Assembly)
                .Where(type => type.Name.EndsWith("Service") || type.Name.EndsWith("Executor")).AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            var container = containerBuilder.Build();
            var serviceLocator = new AutofacServiceLocator(container);
            // Code that finds executors through ServiceLocator gets this container; the locator
            // has to be set before the first request.
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            // one session per request, bound as the current session of the repositories
            app.Use(async (context, next) =>
                {
                    // Each request gets its own session, which is disposed when the request ends.
                    using (var session = sessionFactory.OpenSession())
                    {
                        // Binding makes GetCurrentSession return this session for the rest of the
                        // request.
                        CurrentSessionContext.Bind(session);
                        try
                        {
                            await next();
                        }
                        finally
                        {
                            // Unbind runs even when the pipeline throws, so the context is never
                            // left holding a disposed session.
                            CurrentSessionContext.Unbind(sessionFactory);
                        }
                    }
                });

            // ASP.NET binds the JSON body, and "$type" picks each command's class.
            app.MapPost("/CommandService/Execute", (ExecuteCommandsRequest request) =>
                {
                    // One transaction covers the whole batch; if Success is false or Execute
                    // throws, nothing that any command wrote is committed.
                    using (var transaction = sessionFactory.GetCurrentSession().BeginTransaction())
                    {
                        var response = container.Resolve<ICommandService>().Execute(request);
                        if (response.Success)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            transaction.Rollback();
                        }
                        // The response is returned whether it was committed or rolled back, and
                        // callers read Success, Error and Fault.
                        return response;
                    }
                });

            // GET /{Service}/{Method}: a query service's method, its parameters by name from the query string
            app.MapGet("/{service}/{method}", (string service, string method, HttpContext context) =>
                {
                    var contract = typeof(ICommandService).Assembly.GetType("TormeNix.Server.ServiceContracts.QueryServices.I" + service);
                    var query = context.Request.Query;
                    // Only overloads whose parameter names all appear in the query string qualify,
                    // and among them the one with the most parameters wins. For example, with
                    // ?checkItemId=5, GetFullStatisticViewData picks the one-argument overload;
                    // without it, the parameterless one. Extra keys are ignored.
                    var operation = contract?.GetMethods()
                        .Where(m => m.Name == method && m.GetParameters().All(p => query.ContainsKey(p.Name)))
                        .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
                    // Also reached when no interface matches, because contract?. then yields null.
                    if (operation == null)
                    {
                        return Results.NotFound();
                    }
                    // Values parse with the invariant culture. An IEnumerable<int> parameter takes
                    // every repeated value, e.g. ?selectedStatisticIds=3&selectedStatisticIds=7
                    // gives [3, 7]. Other types go through Convert.ChangeType, and a value that
                    // does not parse throws, which fails the request.
                    var arguments = operation.GetParameters().Select(p => p.ParameterType == typeof(IEnumerable<int>)
                        ? query[p.Name].Select(value => int.Parse(value, CultureInfo.InvariantCulture)).ToArray()
                        : Convert.ChangeType((string)query[p.Name], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                    // The interface itself is resolved, so a query service has to be registered
                    // under it; Invoke wraps any exception thrown by the method.
                    var result = operation.Invoke(container.Resolve(contract), arguments);
                    // A null result, such as GetByName for a missing name, is sent as the literal
                    // null, so clients read a null object.
                    return result == null ? Results.Content("null", "application/json") : Results.Json(result);
                });

            return app;
        }

        /// <summary>
        /// Creates the tables and the country seed from schema.sql when they are missing.
        /// </summary>
        private static void ApplySchema(ISessionFactory sessionFactory)
        {
            using (var session = sessionFactory.OpenSession())
            using (var command = session.Connection.CreateCommand())
            {
                // PostgreSQL's to_regclass returns null when there is no table campaign, so the
                // check reads true only when that table is missing.
                command.CommandText = "select to_regclass('campaign') is null";
                if ((bool)command.ExecuteScalar())
                {
                    // All of schema.sql from the output directory runs as one command; if campaign
                    // already exists, the whole file is skipped, so tables added to it later are
                    // not created there.
                    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Lets commands and responses carry "$type" with their class name.
        /// </summary>
        private static void AddDerivedTypes(JsonTypeInfo typeInfo)
        {
            // Only the two base types get polymorphism; all other types keep their default
            // metadata.
            if (typeInfo.Type != typeof(BaseCommand) && typeInfo.Type != typeof(ServiceResponse))
            {
                return;
            }
            typeInfo.PolymorphismOptions = new JsonPolymorphismOptions();
            // Scans only the base type's own assembly and includes indirect subclasses; the
            // discriminator is the bare class name, e.g. SaveProxyCommand, so discriminators have
            // to be unique.
            foreach (var type in typeInfo.Type.Assembly.GetTypes().Where(t => t.IsSubclassOf(typeInfo.Type)))
            {
                typeInfo.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(type, type.Name));
            }
        }
    }
}
