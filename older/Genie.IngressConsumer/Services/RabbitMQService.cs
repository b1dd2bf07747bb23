/*
 * Consumes event jobs from a durable queue, counts and decodes each one, and republishes the raw
 * bytes of jobs flagged for debugging to the task-creation exchange. Channels opens one connection
 * with two channels and declares both exchanges, queues and bindings. RabbitMq attaches an async
 * consumer to the event channel, adds its pump to the context's shared pump list, then waits so
 * the pump stays alive.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace Genie.IngressConsumer.Services;

using Chr.Avro.Serialization;
using Genie.Common;
using Genie.Common.Adapters.RabbitMQ;
using Genie.Common.Types;
using Genie.Common.Utils;
using Microsoft.IO;

public class RabbitMQService
{

    public static async Task Start()
    {
        await Task.WhenAll(
            RabbitMq(GlobalContext.Context)
        );
    }
    
    /// <summary>
    /// Both channels share one connection: the first consumes events and the second publishes task
    /// jobs. Declaring an existing exchange or queue with matching settings succeeds without
    /// changing it.
    /// </summary>
    public static async Task<(IChannel, IChannel)> Channels()
    {
        var configuration = new Dictionary<string, object>()
        {
            { "host-url", IConfigHelper.GetOrThrow<string>(GlobalContext.Context.Configuration, "rabbitmq:host-url") }
        };

        var connection = await RabbitMQFactory.ProduceConnection(configuration);
        var channelEvent = await RabbitMQFactory.ProduceChannel(connection);
        var channelTaskCreate = await RabbitMQFactory.ProduceChannel(connection);
    
        // Create the exchanges and load balancers
        await channelEvent.ExchangeDeclareAsync("genie_managed_events_data_v1", ExchangeType.Direct, durable: true, autoDelete: false);
        await channelEvent.QueueDeclareAsync(
            queue: "event_task_jobs_v1",
            durable: true,
            exclusive: false,
            autoDelete: false,
            arguments: null
        );
        // Senders must publish to this direct exchange with routing key event_task_jobs, without
        // the _v1 suffix, for messages to reach the queue.
        await channelEvent.QueueBindAsync(queue: "event_task_jobs_v1", exchange: "genie_managed_events_data_v1", routingKey: "event_task_jobs");
        
        await channelTaskCreate.ExchangeDeclareAsync("genie_managed_task_data_v1", ExchangeType.Direct, durable: true, autoDelete: false);
        // Declare important queues
        await channelTaskCreate.QueueDeclareAsync(
            queue: "task_create_jobs_v1",
            durable: true,
            exclusive: false,
            autoDelete: false,
            arguments: null
        );
        // Here the routing key equals the queue name, which matches the key used when republishing
        // below.
        await channelTaskCreate.QueueBindAsync(queue: "task_create_jobs_v1", exchange: "genie_managed_task_data_v1", routingKey: "task_create_jobs_v1");
        
        return (channelEvent, channelTaskCreate);
    }
    
    public static async Task RabbitMq(GenieContext context)
    {
        var cancelTokenSource = new CancellationTokenSource();
        var token = cancelTokenSource.Token;
        // Counts every delivery, before the debug filter is applied, and reports at the configured
        // interval in milliseconds.
        var timerService = new CounterConsoleLogger(context, "IngressConsumer.EventNotPassingFilter", IConfigHelper.GetOrThrow<int>(context.Configuration, "count-metrics-interval-ms"));
        var serializer = new BinarySerializer<EventTaskJob>();
        var channels = await Channels();
        var consumer = new AsyncEventingBasicConsumer(channels.Item1);
        consumer.Received += async (sender, message) =>
        {
            timerService.IncrementCount();
            // The body is copied into a pooled stream from the context's manager and rewound
            // before it is decoded.
            using var streamBuffer = new RecyclableMemoryStream(context.MemoryStreamManager);
            await streamBuffer.WriteAsync(message.Body.ToArray());
            streamBuffer.Position = 0;
            EventTaskJob body;
            try
            {
                body = serializer.Deserialize(streamBuffer.GetBuffer());
            }
            catch
            {
                // A body that does not decode never will, so it is rejected instead of redelivered.
                await channels.Item1.BasicRejectAsync(message.DeliveryTag, false);
                throw;
            }
            // The decoded job is used only to read this flag; a job without it is acknowledged and
            // dropped.
            if (!body.DEBUG_RabbitMQ)
            {
                await channels.Item1.BasicAckAsync(message.DeliveryTag, false);
                return;
            }
            
            // The original message bytes are forwarded unchanged, not a re-encoded object.
            await channels.Item2.BasicPublishAsync(
                exchange: "genie_managed_task_data_v1",
                routingKey: "task_create_jobs_v1",
                body: message.Body.ToArray());
            if (!message.DeliveryTag.Equals(""))
                await channels.Item1.BasicAckAsync(message.DeliveryTag, false);
        };
        // With autoAck false, each delivery stays unacknowledged on the broker until BasicAckAsync
        // is called for its tag.
        await using var channel_event_pump = new RabbitMQPump<byte[]>(
            channel: channels.Item1,
            consumerTag: await channels.Item1.BasicConsumeAsync(
                queue: "event_task_jobs_v1",
                autoAck: false,
                consumer: consumer
            ),
            isPublisher: false
        );

        // Program stores this list under the same key before the service starts, so the pump joins
        // that shared list.
        context.GetVariable(context.ContextId, "RabbitMq.Pumps.EventJobs", out List<RabbitMQPump<byte[]>> pump_list);
        pump_list.Add(channel_event_pump);

        // Nothing here cancels the source, so this wait keeps the method running and the
        // await-using pump undisposed.
        await token.WaitUntilCancelled();
    }
}
