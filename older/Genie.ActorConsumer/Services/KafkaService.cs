/*
 * Starts a Kafka consumer run: Main hands Kafka a consumer config for a broker on localhost:9092,
 * plus a context and logger named "actor-consumer".
 */
using System.Collections.Concurrent;
using Chr.Avro.Confluent;
using Confluent.Kafka;
using Confluent.Kafka.Admin;
using Genie.Common;
using Genie.Common.Types;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;

namespace Genie.ActorConsumer.Services;

public class KafkaService
{
    public static async Task Main(string[] args)
    {
        // Consumers sharing the GroupId "actor-consumer" form one Kafka consumer group, and the
        // broker splits topic partitions between them.
        await Kafka(
            new ConsumerConfig
            {
                BootstrapServers = "localhost:9092",
                GroupId = "actor-consumer"
            },
            GenieContext.Make("actor-consumer"),
            GenieContext.MakeLogger("actor-consumer")
        );
    }

    public static async Task Kafka(ConsumerConfig config, GenieContext context, ILogger logger)
    {
    }

    /// <summary>
    /// Ignores start and count and returns an already completed task.
    /// </summary>
    public static Task PreconditionTopics(int start, int count)
    {
        return Task.CompletedTask;
    }
}
