/*
 * Reads a single party request from Pulsar and, when it is valid, publishes an Avro event task job
 * to the producer topic and reports the message to the control service. It follows the same steps
 * as ApachePulsarService, except that the Avro schema comes from context.Consumer.Schema and the
 * control service is contacted only for valid requests.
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
    public class PulsarService
    {
        /// <summary>
        /// Pulsar begins running as soon as it is called, so it runs alongside the key prompt;
        /// after a key press this method awaits its completion.
        /// </summary>
        public static async Task Main(string[] args)
        {
            var consoleColor = Console.ForegroundColor;
            var context = PulsarService.GetContext();

            Console.WriteLine($"{consoleColor}send: grpc.channel Reachable");

            using var lf = LoggingHelper.getLoggerFactory();
            var logger = LoggingHelper.getLogger<PulsarService>(lf);
            var tasks = new[]
            {
                PulsarService.Pulsar(context, logger)
            };

            Console.WriteLine("Press any key to quit...");
            Console.ReadKey();

            await Task.WhenAny(tasks);
        }

        public static GenieContext GetContext()
        {
            string environmentId = GenieContext.GetEnvironmentId();
            string tenantId = GenieContext.GetTenantId();
            string serviceRef = environmentId + "." + tenantId;
            return new GenieContext(serviceRef);
        }

        public static async Task Pulsar(GenieContext context, ILogger logger)
        {
            var cts = new CancellationTokenSource();

            var consumerConfig = context.ConfigConsumerPulsar();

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

            // The producer is created after the message is read, whether or not the request turns
            // out to be valid.
            var avroProducer =
                await pulsarClient
                    .NewProducer(new AvroSchema<Genie.Common.Kafka.EventTaskJob>(context.Consumer.Schema.Value))
                    .Topic(context.ProducerPulsarConfig.Core.Topic)
                    .ProducerName(context.ServiceRef + ".producer")
                    .CreateAsync();

            if (Party.IsValid(request))
            {
                // The PartyQueue should be handling validation of EventTaskJob messages from the intermediary Pulsar topic
                var eventTaskJob = Party.MakeEventTaskJob(context.TenantId, Party.GetPartyId(request), DateTime.UtcNow);
                // Each work item is keyed by a fresh random GUID, so the message key never ties a
                // job to its request.
                var messageId =
                    await avroProducer.SendAsync(
                        avroProducer.NewMessage(eventTaskJob, keyBytes: Guid.NewGuid().ToByteArray()));

                // The gRPC client is created only on the valid branch, so invalid requests are
                // logged but never acknowledged to the control service.
                var controlClient = new Control.ControlClient(context.ControlChannel);
                var ack =
                    await controlClient.AckMessageAsync(new AckMessageRequest(context.SubscriptionId, AkkaHelper.BytesToHex(message.Data)));
                logger.LogInformation($"AckMessage: [id: {ack.Id}] [reason: {ack.Reason}]");
                logger.LogError($"{messageId}");
            }
            else
            {
                logger.LogError("INVALID");
            }

            await consumer.AcknowledgeAsync(message.MessageId);
        }
    }
}
