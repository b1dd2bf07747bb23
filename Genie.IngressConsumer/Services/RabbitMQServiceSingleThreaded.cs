/*
 * Consumes job events with two consumers on one RabbitMQ connection and saves the jobs that are
 * not already stored. Start creates the shared context and checks once a minute, but calls
 * RabbitMq only when Updated is more than ten minutes old, so the first consumers start from that
 * check and not at once. Channels declares the durable jobs queue and binds it to the topic
 * exchange on two channels, then returns them together with their connection. The shared handler
 * saves JSON jobs through the context. It saves Avro jobs through a database context created for
 * each message, and the presence-check callback saves the job and then acknowledges the message.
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
    public class RabbitMQServiceSingleThreaded
    {
        // The connection of the consumers that the last call to RabbitMq started.
        private static IConnection? consuming;

        /// <summary>
        /// Never completes, and it starts no consumer before its first stale check.
        /// </summary>
        public static async Task Start()
        {
            GenieContext context = new GenieContext(new GenieConfig(), new Checkpointer())
            {
                Updated = DateTimeExtension.Now()
            };

            while (true)
            {
                await Task.Delay(TimeSpan.FromSeconds(60));

                double updatedSeconds = (DateTimeExtension.Now() - context.Updated).TotalSeconds;

                // This is 600 seconds. Because Updated is set at startup, the first call happens
                // at the 660-second check, and each later check that still finds it stale calls
                // RabbitMq again, which closes the consumers of the call before.
                if (updatedSeconds > (10 * 60))
                {
                    _ = RabbitMq(context);
                }
            }
        }

        /// <summary>
        /// Returns the connection with two channels opened on it. Each channel declares the queue,
        /// exchange and binding on its own, with a prefetch of 999.
        /// </summary>
        public static async Task<(IConnection, IChannel, IChannel)> Channels()
        {
            //
            // Setup RabbitMQ
            //
            ConnectionFactory publishedConnectionFactory = new ConnectionFactory { Uri = new Uri(GenieEnvironment.Get(EnvironmentVariable.RabbitMqPublished)) };

            IConnection publishedConnection = await publishedConnectionFactory.CreateConnectionAsync();

            // ************************************************************

            IChannel channel = await publishedConnection.CreateChannelAsync();

            // There is no byte limit (0). A consumer may hold at most 999 unacknowledged
            // deliveries, and global false applies the limit per consumer.
            await channel.BasicQosAsync(0, 999, false);

            await channel!.QueueDeclareAsync(
                queue: QueueStatic.Jobs,
                durable: true,
                exclusive: false,
                autoDelete: false);

            await channel!.ExchangeDeclareAsync(exchange: QueueStatic.Exchange, type: ExchangeType.Topic, durable: true);
            // "#" matches every routing key on the topic exchange.
            await channel!.QueueBindAsync(queue: QueueStatic.Jobs, exchange: QueueStatic.Exchange, routingKey: "#");

            // ************************************************************

            IChannel channel2 = await publishedConnection.CreateChannelAsync();

            await channel2.BasicQosAsync(0, 999, false);

            await channel2!.QueueDeclareAsync(
                queue: QueueStatic.Jobs,
                durable: true,
                exclusive: false,
                autoDelete: false);

            await channel2!.ExchangeDeclareAsync(exchange: QueueStatic.Exchange, type: ExchangeType.Topic, durable: true);
            await channel2!.QueueBindAsync(queue: QueueStatic.Jobs, exchange: QueueStatic.Exchange, routingKey: "#");

            return (publishedConnection, channel, channel2);
        }

        public static async Task RabbitMq(GenieContext context)
        {
            try
            {
                var (connection, channel, channel2) = await Channels();

                // A later stale check replaces the consumers started before it instead of adding to them.
                await (consuming?.CloseAsync() ?? Task.CompletedTask);
                consuming = connection;

                var timerService = new CounterConsoleLogger();

                // Both consumers share this serializer, which is created when the first Avro
                // message arrives.
                BinarySerializer<EventTaskJob>? serializer = null;

                AsyncEventHandler<BasicDeliverEventArgs> ConsumeMessages = async (object? sender, BasicDeliverEventArgs message) =>
                {
                    // Header values are cast to byte arrays and decoded as text.
                    string? type = GenieEncoding.UTF8.GetString((byte[])message!.BasicProperties!.Headers![QueueStatic.ContentType]!);

                    string? id = GenieEncoding.UTF8.GetString((byte[])message!.BasicProperties!.Headers![QueueStatic.JobTargetGatewayId]!);

                    if (type.Equals(ContentType.JsonUtf8.Type))
                    {
                        string body = Encoding.UTF8.GetString(message.Body.ToArray());
                        
                        // Result blocks on the presence check, and Wait below blocks on the save,
                        // so the JSON work finishes before the message is acknowledged.
                        if (context.IsJobPresent(timerService, id).Result == false)
                        {
                            EventTaskJob evt = body.Json<EventTaskJob>()!;

                            context.Save(timerService, evt).Wait();
                        }

                        await ((AsyncEventingBasicConsumer)sender!).Channel.BasicAckAsync(message.DeliveryTag, multiple: false);
                    }
                    else if (type.Equals(ContentType.AvroBinary.Type))
                    {
                        if (serializer == null)
                        {
                            var built = new BinarySerializer<EventTaskJob>();
                            // The schema path is relative to the working directory.
                            using var st = File.OpenRead("Avro/EventTaskJob.avsc");
                            built.Initialize(st);
                            serializer = built;
                        }

                        // A new database context is created for each Avro message and disposed
                        // when the handler returns.
                        using var databaseContext = new PostgresContext(PostgresSettingBatched.Config, context.Config.DatabaseChangeHistory);

                        EventTaskJob evt = serializer.Deserialize(message.Body)!;

                        // This presence check uses the gateway identity taken from the decoded
                        // job, not the header id read above. Its result reaches the callback as
                        // isPresent.
                        await databaseContext.IsJobPresent(timerService, evt.Task!.GatewayIdentity!, async isPresent =>
                        {
                            if (isPresent == false)
                            {
                                // The job is saved through the per-message context's SaveBatch
                                // rather than through the shared context.
                                await databaseContext.SaveBatch(timerService, evt);
                            }

                            // Inside the callback, the ack is sent only after SaveBatch has been
                            // awaited or the job was found present.
                            await ((AsyncEventingBasicConsumer)sender!).Channel.BasicAckAsync(message.DeliveryTag, multiple: false);
                        });
                    }
                };

                AsyncEventingBasicConsumer consumer = new AsyncEventingBasicConsumer(channel!);

                // The wrapper forwards each delivery to the shared handler and awaits it.
                consumer.ReceivedAsync += async (sender, message) =>
                {
                    await ConsumeMessages(sender, message);
                };

                AsyncEventingBasicConsumer consumer2 = new AsyncEventingBasicConsumer(channel2!);

                consumer2.ReceivedAsync += async (sender, message) =>
                {
                    await ConsumeMessages(sender, message);
                };

                // Fixed consumer tags tell the two consumers on the shared connection apart.
                await channel!.BasicConsumeAsync(queue: QueueStatic.Jobs, autoAck: false, consumerTag: "consumer 1", consumer: consumer);

                await channel2.BasicConsumeAsync(queue: QueueStatic.Jobs, autoAck: false, consumerTag: "consumer 2", consumer: consumer2);
            }
            catch (Exception exception)
            {
                // A failed setup is only written to debug output; the next stale check in Start
                // tries again.
                Debug.WriteLine(exception.ToString());
            }
        }
    }
}
