/*
 * Reads one party request from a Pulsar topic and, if it is valid, publishes an Avro event task
 * job to a downstream Pulsar topic. In both outcomes it reports the message to the control service
 * over gRPC. Main builds the context from the environment and tenant ids, starts Pulsar with a
 * console logger, then waits for a key press before awaiting that task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Genie.Grpc;
using Genie.Common;
using Pulsar.Client.Api;
using Pulsar.Client.Common;

namespace Genie.ActorConsumer
{
    public class ApachePulsarService
    {
        /// <summary>
        /// Pulsar starts running as soon as it is called, before the key prompt appears.
        /// Task.WhenAny over the single task just awaits it, and the logger factory is disposed
        /// only after that.
        /// </summary>
        public static async Task Main(string[] args)
        {
            var consoleColor = Console.ForegroundColor;
            var context = ApachePulsarService.GetContext();

            Console.WriteLine($"{consoleColor}send: grpc.channel Reachable");

            using var lf = LoggingHelper.getLoggerFactory();
            var logger = LoggingHelper.getLogger<ApachePulsarService>(lf);
            var tasks = new[]
            {
                ApachePulsarService.Pulsar(context, logger)
            };

            Console.WriteLine("Press any key to quit...");
            Console.ReadKey();

            await Task.WhenAny(tasks);
        }

        public static GenieContext GetContext()
        {
            string environmentId = GenieContext.GetEnvironmentId();
            string tenantId = GenieContext.GetTenantId();
            // The two ids are joined with a dot, so environment "e1" and tenant "t1" give "e1.t1".
            // This value also prefixes the producer name.
            string serviceRef = environmentId + "." + tenantId;
            return new GenieContext(serviceRef);
        }

        public static async Task Pulsar(GenieContext context, ILogger logger)
        {
            var cts = new CancellationTokenSource();

            var consumerConfig = context.ConfigConsumerPulsar();
            var controlClient = new Control.ControlClient(context.ControlChannel);
            logger.LogInformation($"controlClient: {consumerConfig.Core.Topic}");

            var pulsarClient =
                await new PulsarClientBuilder()
                    .ServiceUrl(consumerConfig.Core.EndpointUrl)
                    .BuildAsync();

            var consumer =
                await pulsarClient.NewConsumer()
                    .Topic(consumerConfig.Core.Topic)
                    .SubscriptionName(consumerConfig.Core.ConsumerName)
                    .SubscribeAsync();

            cts.CancelAfter(100);
            var message = await consumer.ReceiveAsync(cts.Token);

            var request = PartyRequest.Parser.ParseFrom(message.Data);

            var avroProducer =
                await pulsarClient
                    .NewProducer(new AvroSchema<Genie.Common.Kafka.EventTaskJob>(context.ConsumerPulsarSchemaAvro.Value))
                    .Topic(context.ProducerPulsarConfig.Core.Topic)
                    .ProducerName(context.ServiceRef + ".producer")
                    .CreateAsync();

            if (Party.IsValid(request))
            {
                // The PartyQueue should be handling validation of EventTaskJob messages from the intermediary Pulsar topic
                var eventTaskJob = Party.MakeEventTaskJob(context.TenantId, Party.GetPartyId(request), DateTime.UtcNow);
                var messageId =
                    await avroProducer.SendAsync(
                        avroProducer.NewMessage(eventTaskJob, keyBytes: Guid.NewGuid().ToByteArray()));

                var ack =
                    await controlClient.AckMessageAsync(new AckMessageRequest(context.SubscriptionId, AkkaHelper.BytesToHex(message.Data)));
                logger.LogInformation($"AckMessage: [id: {ack.Id}] [reason: {ack.Reason}]");
                logger.LogError($"{messageId}");
            }
            else
            {
                logger.LogError("INVALID");
                // Invalid requests are acknowledged in the same way, so the control service sees
                // them as handled even though no job is published.
                var ack =
                    await controlClient.AckMessageAsync(new AckMessageRequest(context.SubscriptionId, AkkaHelper.BytesToHex(message.Data)));
            }

            await consumer.AcknowledgeAsync(message.MessageId);
        }
    }
}
