/*
 * Sets up RabbitMQ channels: Channels returns an ingress and an events channel, the pair that Main
 * and RabbitMq take.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using Chr.Avro.Serialization;
using Genie.Common;
using Genie.Common.Types;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ.Client.Exceptions;
using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Genie.ActorConsumer.Services;

public class RabbitMqService
{
    public static async Task Main(string[] args, (IModel ingress, IModel events) channels)
    {
    }

    public static (IModel ingress, IModel events) Channels()
    {
        var out_ = new List<(string exchange, IModel channel, string kind)>();

        // Order matters here: entry 0 becomes ingress and entry 1 becomes events, and each entry's
        // exchange name and kind are dropped.
        return (out_[0].channel, out_[1].channel);
    }

    public static async Task RabbitMq(IModel ingress, IModel events, GenieContext context, ILogger logger)
    {
    }
}
