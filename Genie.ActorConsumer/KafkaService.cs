/*
 * Consumes party requests from a Kafka topic in a loop. For each request it builds an event task
 * job, Avro-encodes it, produces it to a fixed downstream topic and then commits the consumed
 * offset. Unlike the Pulsar paths there is no validity check, and the job id comes from
 * Party.GetPartyId. Main takes its consumer config from the context, runs the loop on the thread
 * pool and, at a key press, cancels it and awaits its end.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Genie.Grpc;
using Genie.Common;
using Confluent.Kafka;
using Confluent.SchemaRegistry;
using Chr.Avro.Abstract;
using Chr.Avro.Serialization;
using Microsoft.FSharp.Core;

namespace Genie.ActorConsumer
{
    public class KafkaService
    {
        public static async Task Main(string[] args)
        {
            var consoleColor = Console.ForegroundColor;
            var context = KafkaService.GetContext();

            Console.WriteLine($"{consoleColor}send: grpc.channel Reachable");

            using var lf = LoggingHelper.getLoggerFactory();
            var logger = LoggingHelper.getLogger<KafkaService>(lf);
            using var quit = new CancellationTokenSource();
            var tasks = new[]
            {
                Task.Run(() => KafkaService.Kafka(context.UConsumerConfig.pc, context, logger, quit.Token))
            };

            Console.WriteLine("Press any key to quit...");
            Console.ReadKey();
            quit.Cancel();

            await Task.WhenAny(tasks);
        }

        public static GenieContext GetContext()
        {
            string environmentId = GenieContext.GetEnvironmentId();
            string tenantId = GenieContext.GetTenantId();
            string serviceRef = environmentId + "." + tenantId;
            return new GenieContext(serviceRef);
        }

        public static async Task Kafka(ConsumerConfig config, GenieContext context, ILogger logger, CancellationToken cancellationToken = default)
        {
            // The registry settings come from a nested pair: the key is the URL, and the value
            // holds the user and password, joined as "user:password" for basic auth.
            var crs = new SchemaRegistryConfig
            {
                Url = context.ConsumerSchemaRegistry.Key,
                BasicAuthUserInfo = context.ConsumerSchemaRegistry.Value.Key + ":" + context.ConsumerSchemaRegistry.Value.Value,
                BasicAuthCredentialsSource = AuthCredentialsSource.UserInfo
            };
            var sr = new CachedSchemaRegistryClient(crs);

            var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            using var consumer = new ConsumerBuilder<string, byte[]>(config).Build();

            try
            {
                consumer.Subscribe(context.Consumer.Topic);
                // Nothing cancels cts inside the loop, so it runs until the caller's token is
                // cancelled or Consume throws. Only OperationCanceledException is swallowed; any
                // other error leaves the method, and the using declaration disposes the consumer.
                while (!cts.Token.IsCancellationRequested)
                {
                    var consumed = consumer.Consume(cts.Token);
                    var request = PartyRequest.Parser.ParseFrom(consumed.Message.Value);

                    var jobId = Party.GetPartyId(request);
                    var job = Party.MakeEventTaskJob(context.TenantId, jobId, DateTime.UtcNow);
                    // The serializer is rebuilt for every message from a schema derived from the
                    // EventTaskJob type, not from one fetched from the registry.
                    var ser = new BinarySerializerBuilder()
                        .BuildDelegate<Genie.Common.Kafka.EventTaskJob>(new SchemaBuilder().BuildSchema<Genie.Common.Kafka.EventTaskJob>());
                    var final = new System.IO.MemoryStream();
                    ser(job, new Chr.Avro.Serialization.BinaryWriter(final));

                    // Copies the context's producer settings and overrides acks, so only the
                    // partition leader has to confirm each write.
                    var producerConfig = new ProducerConfig(context.ProducerConfig) { Acks = Acks.Leader };
                    using var prod = new ProducerBuilder<string, byte[]>(producerConfig).Build();

                    var message = new Message<string, byte[]> { Value = final.ToArray() };

                    prod.Produce(
                        "persistent.primary.dev.topics.event-task-job",
                        message
                    );
                    prod.Flush(cts.Token);

                    var baseRequest = new Types.BaseRequest(
                        consumed.Message.Key,
                        FSharpOption<TopicPartitionOffset>.Some(consumed.TopicPartitionOffset),
                        false,
                        false,
                        DateTime.UnixEpoch,
                        DateTime.UnixEpoch);
                    logger.LogInformation($"{ConsoleColor.Yellow}{DateTime.UtcNow}: party key: {ConsoleColor.DarkYellow}{consumed.Message.Key}{ConsoleColor.Yellow}{consumed.TopicPartitionOffset}");
                    // Committing after producing means a crash before this point makes the message
                    // be read again on restart. Commit stores the offset that follows this message's, so the
                    // next consume starts at the following message.
                    consumer.Commit(consumed);
                }
            }
            catch (OperationCanceledException)
            {
            }

            consumer.Close();
            cts.Cancel();
        }
    }
}
