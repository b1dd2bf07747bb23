/*
 * Builds and runs the web host. Main gets a fully configured WebApplication from
 * CreateBootstrappedAppProperties, attaches the HTTP routes, then blocks in Run. Building must
 * come first, because endpoints can only be mapped onto the built application.
 */
using Chr.Avro.Abstract;
using Confluent.SchemaRegistry;
using Genie.Common;
using Genie.Common.Utils;
using Genie.Mediator;
using Genie.Web.Api.Common;
using Genie.Web.Api.Rest;
using Mediator;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.ObjectPool;
using RabbitMQ.Client;
using ZLogger;
using ZLogger.Providers;

namespace Genie.Web.Api;

class Program
{
    private static void Main(string[] args)
    {
        var app = CreateBootstrappedAppProperties(args);
        MapEndpoints(app);
        app.Run();
    }

    internal static WebApplication CreateBootstrappedAppProperties(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);


        builder.Services.AddGrpc();

        // Build returns a tuple, and only its first item is kept and shared as a singleton.
        GenieContext genieContext = GenieContext.Build().Item1;
        builder.Services.AddSingleton<GenieContext>(genieContext);

        var schemaRegistryConfig = AvroSupport.GetSchemaRegistryConfig();
        var schemaRegistry = new CachedSchemaRegistryClient(schemaRegistryConfig);
        var schemaBuilder = AvroSupport.GetSchemaBuilder();

        builder.Services.AddSingleton<CachedSchemaRegistryClient>(schemaRegistry);
        builder.Services.AddSingleton<SchemaBuilder>(schemaBuilder);

        builder.Services.TryAddSingleton<ObjectPoolProvider, DefaultObjectPoolProvider>();
        // TryAdd leaves any earlier pool registration in place. The factory runs on first
        // resolution and needs the ObjectPoolProvider registered just above.
        builder.Services.TryAddSingleton<ObjectPool<RabbitMQPooledObject>>(serviceProvider =>
        {
            var poolProvider = serviceProvider.GetRequiredService<ObjectPoolProvider>();
            var policy = new DefaultPooledObjectPolicy<RabbitMQPooledObject>();
            return poolProvider.Create(policy);
        });

        // AddMediator throws unless ServiceLifetime is set to Transient here, because its
        // registrations were produced for that lifetime.
        builder.Services.AddMediator(options =>
        {
            options.Namespace = "Genie.Mediator";
            options.ServiceLifetime = ServiceLifetime.Transient;
        });

        builder.Logging.AddZLoggerRollingFile(options =>
            {
                // Files roll daily and also when they reach 1024 KB. The sequence number is padded
                // to three digits, so sequence 2 gives a name ending in _002.log.
                options.FilePathSelector = (timestamp, sequenceNumber) =>
                    "c:\\temp\\web\\" + $"{timestamp.ToLocalTime():yyyy-MM-dd}_{sequenceNumber:000}.log";

                options.RollingInterval = RollingInterval.Day;
                options.RollingSizeKB = 1024;
            })
            .AddZLoggerConsole(options => { options.UseJsonFormatter(); })
            .AddZLoggerConsole(options => { options.UseJsonFormatter(formatter => formatter.IncludeProperties = IncludeProperties.ParameterKeyValues); })
            .AddZLoggerConsole(options => options.IncludeScopes = true);

        return builder.Build();
    }


    internal static void MapEndpoints(WebApplication app)
    {
        PartyEndpoints.Map(app);
    }
}
