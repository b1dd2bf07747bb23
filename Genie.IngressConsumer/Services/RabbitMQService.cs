/*
 * Consumes job events from the jobs queue with two consumers and saves each job that the database
 * does not already hold. Start creates one shared context, runs RabbitMq at once, then checks once
 * a minute how long ago the context's Updated time was set. Channels opens the connections and
 * declares the durable jobs queue bound to a topic exchange. RabbitMq attaches one handler to both
 * consumers; it reads the content type and gateway id from the message headers, decodes the body
 * as JSON or Avro, and saves the job only when the presence check reports it absent.
 */
using Chr.Avro.Serialization;
using Genie.Common;
using Genie.Common.Types;
using Genie.Common.Utils;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace Genie.IngressConsumer.Services
{
    public class RabbitMQService
    {
        // The connection of the consumers that the last call to Channels opened.
        private static IConnection? consuming;

        /// <summary>
        /// Never completes: the loop below has no exit.
        /// </summary>
        public static async Task Start()
        {
            // This one context is captured by every consumer started from here, so the idle check
            // below reads the same Updated value that their work sees.
            GenieContext context = new GenieContext(new GenieConfig(), new Checkpointer())
            {
                Updated = DateTimeExtension.Now()
            };

            // The task is discarded; RabbitMq catches its own exceptions, so a failed start does
            // not stop this loop.
            _ = RabbitMq(context);

            while (true)
            {
                await Task.Delay(TimeSpan.FromSeconds(60));

                double updatedSeconds = (DateTimeExtension.Now() - context.Updated).TotalSeconds;

                // 10 * 60 is 600 seconds. With a 60-second delay, an Updated value set at 0 s is
                // first seen as stale at the check at 660 s, because 600 is not greater than 600.
                // Every later check that still finds it stale starts another set of consumers,
                // which replaces the set before it.
                if (updatedSeconds > (10 * 60))
                {
                    _ = RabbitMq(context);
                }
            }
        }

        /// <summary>
        /// Both returned channels come from the published connection, and each has its own prefetch
        /// and declarations. Declaring the same queue, exchange and binding with the same arguments
        /// again has no further effect in RabbitMQ.
        /// </summary>
        public static async Task<(IChannel, IChannel)> Channels()
        {
            //
            // Setup RabbitMQ
            //
            ConnectionFactory publishedConnectionFactory = new ConnectionFactory { Uri = new Uri(GenieEnvironment.Get(EnvironmentVariable.RabbitMqPublished)) };

            IConnection publishedConnection = await publishedConnectionFactory.CreateConnectionAsync();

            ConnectionFactory connectionFactory = new ConnectionFactory { Uri = new Uri(GenieEnvironment.Get(EnvironmentVariable.RabbitMqConnection)) };

            IConnection connection = await connectionFactory.CreateConnectionAsync();

            IChannel channel = await publishedConnection.CreateChannelAsync();

            // A prefetch size of 0 means no byte limit. At most 1000 unacknowledged deliveries are
            // allowed, and global false applies the limit per consumer.
            await channel.BasicQosAsync(0, 1000, false);

            await channel!.QueueDeclareAsync(
                queue: QueueStatic.Jobs,
                durable: true,
                exclusive: false,
                autoDelete: false);

            await channel!.ExchangeDeclareAsync(exchange: QueueStatic.Exchange, type: ExchangeType.Topic, durable: true);
            // On a topic exchange the "#" routing key matches every key, so all messages published
            // to the exchange reach the jobs queue.
            await channel!.QueueBindAsync(queue: QueueStatic.Jobs, exchange: QueueStatic.Exchange, routingKey: "#");

            IChannel channel2 = await connection.CreateChannelAsync();

            IChannel channel3 = await publishedConnection.CreateChannelAsync();

            await channel3.BasicQosAsync(0, 1000, false);

            await channel3!.QueueDeclareAsync(
                queue: QueueStatic.Jobs,
                durable: true,
                exclusive: false,
                autoDelete: false);

            await channel3!.ExchangeDeclareAsync(exchange: QueueStatic.Exchange, type: ExchangeType.Topic, durable: true);
            await channel3!.QueueBindAsync(queue: QueueStatic.Jobs, exchange: QueueStatic.Exchange, routingKey: "#");

            // Nothing uses the second connection; the consumers of an earlier call are closed with
            // their connection, so a restart replaces them.
            await connection.CloseAsync();
            await (consuming?.CloseAsync() ?? Task.CompletedTask);
            consuming = publishedConnection;

            return (channel, channel3);
        }

        public static async Task RabbitMq(GenieContext context)
        {
            try
            {
                var channels = await Channels();

                var timerService = new CounterConsoleLogger();

                // Both consumers' handlers share this serializer, which is built when the first
                // Avro message arrives.
                BinarySerializer<EventTaskJob>? serializer = null;

                AsyncEventHandler<BasicDeliverEventArgs> ConsumeMessages = async (object? sender, BasicDeliverEventArgs message) =>
                {
                    // Header values are cast to byte arrays and decoded as text.
                    string? type = GenieEncoding.UTF8.GetString((byte[])message!.BasicProperties!.Headers![QueueStatic.ContentType]!);

                    string? id = GenieEncoding.UTF8.GetString((byte[])message!.BasicProperties!.Headers![QueueStatic.JobTargetGatewayId]!);

                    if (type.Equals(ContentType.JsonUtf8.Type))
                    {
                        string body = Encoding.UTF8.GetString(message.Body.ToArray());

                        // Result blocks the delivery callback until the presence check finishes.
                        if (context.IsJobPresent(timerService, id).Result == false)
                        {
                            EventTaskJob evt = body.Json<EventTaskJob>()!;

                            await context.Save(timerService, evt);
                        }

                        await ((AsyncEventingBasicConsumer)sender!).Channel.BasicAckAsync(message.DeliveryTag, multiple: false);
                    }
                    else if (type.Equals(ContentType.AvroBinary.Type))
                    {
                        if (serializer == null)
                        {
                            var built = new BinarySerializer<EventTaskJob>();
                            // The schema path is relative to the process's working directory.
                            using var st = File.OpenRead("Avro/EventTaskJob.avsc");
                            built.Initialize(st);
                            serializer = built;
                        }

                        // A new database context is created for each Avro message and disposed
                        // when the handler returns.
                        using var databaseContext = new PostgresContext(PostgresSettingBatched.Config, context.Config.DatabaseChangeHistory);

                        EventTaskJob evt = serializer.Deserialize(message.Body)!;

                        bool isPresent = await databaseContext.IsJobPresent(timerService, id);

                        if (isPresent == false)
                        {
                            await context.Save(timerService, evt);
                        }

                        // The ack follows the presence check and the save, so a failure before
                        // this point leaves the message to be redelivered.
                        await ((AsyncEventingBasicConsumer)sender!).Channel.BasicAckAsync(message.DeliveryTag, multiple: false);
                    }
                };

                await channels.Item1!.BasicQosAsync(0, 1000, false);

                AsyncEventingBasicConsumer consumer = new AsyncEventingBasicConsumer(channels.Item1!);

                consumer.ReceivedAsync += ConsumeMessages;

                AsyncEventingBasicConsumer consumer2 = new AsyncEventingBasicConsumer(channels.Item2!);

                consumer2.ReceivedAsync += ConsumeMessages;

                // With autoAck false, each delivery stays unacknowledged until BasicAckAsync is
                // called, and the prefetch limit of 1000 caps how many can be in flight for each
                // consumer.
                await channels.Item1!.BasicConsumeAsync(queue: QueueStatic.Jobs, autoAck: false, consumer: consumer);

                await channels.Item2.BasicConsumeAsync(queue: QueueStatic.Jobs, autoAck: false, consumer: consumer2);
            }
            catch (Exception exception)
            {
                // A failed attempt ends here. Start tries again only through its idle check.
                Debug.WriteLine(exception.ToString());
            }
        }
    }
}
