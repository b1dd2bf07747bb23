/*
 * Starts a Pulsar consumer run: Main builds a context and logger named "actor-consumer" and awaits
 * Pulsar, which awaits nothing and so completes at once.
 */
using System.Text.Json;
using Genie.Common;
using Genie.Common.Types;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using Pulsar.Client.Api;
using Pulsar.Client.Common;

namespace Genie.ActorConsumer.Services;

public class PulsarService
{
    public static async Task Main(string[] args)
    {
        await Pulsar(GenieContext.Make("actor-consumer"), GenieContext.MakeLogger("actor-consumer"));
    }

    public static async Task Pulsar(GenieContext context, ILogger logger)
    {
    }
}
