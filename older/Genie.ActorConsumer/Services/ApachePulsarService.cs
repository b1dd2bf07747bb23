/*
 * Starts a Pulsar consumer run: Main builds a context and a logger, both named "actor-consumer",
 * and awaits Pulsar with them.
 */
using System.Text.Json;
using Confluent.Kafka;
using Genie.Common;
using Genie.Common.Types;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using Pulsar.Client.Api;
using Pulsar.Client.Common;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Genie.ActorConsumer.Services;

public class ApachePulsarService
{
    public static async Task Main(string[] args)
    {
        await Pulsar(GenieContext.Make("actor-consumer"), GenieContext.MakeLogger("actor-consumer"));
    }

    /// <summary>
    /// Awaits nothing, so the task it returns is already complete.
    /// </summary>
    public static async Task Pulsar(GenieContext context, ILogger logger)
    {
        
    }
}
