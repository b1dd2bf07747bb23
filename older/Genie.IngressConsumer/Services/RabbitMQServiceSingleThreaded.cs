/*
 * Filters and forwards event jobs like the concurrent consumer, but handles deliveries one at a
 * time in a single loop. The consumer callback only queues a copy of each delivery's body and
 * signals a semaphore. The loop then wakes, counts and decodes the body, and
 * republishes the bytes of jobs flagged for debugging to the task-creation exchange. Channels here
 * also returns the connection, so the event channel is Item2 and the publishing channel is Item3.
 */
using System.Collections.Concurrent;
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

public class RabbitMQServiceSingleThreaded
{

    public static async Task Start()
    {
        await Task.WhenAll(
            RabbitMq(GlobalContext.Context)
        );
    }
    
    public static async Task<(IConnection, IChannel, IChannel)> Channels()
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
        await channelTaskCreate.QueueBindAsync(queue: "task_create_jobs_v1", exchange: "genie_managed_task_data_v1", routingKey: "task_create_jobs_v1");
        
        return (connection, channelEvent, channelTaskCreate);
    }
    
    public static async Task RabbitMq(GenieContext context)
    {
        var cancelTokenSource = new CancellationTokenSource();
        var token = cancelTokenSource.Token;
        var timerService = new CounterConsoleLogger(context, "IngressConsumer.EventNotPassingFilter", IConfigHelper.GetOrThrow<int>(context.Configuration, "count-metrics-interval-ms"));
        var serializer = new BinarySerializer<EventTaskJob>();
        var channels = await Channels();
        // Shared between the callback and the loop; each delivery's body is copied in, because the
        // client lends it only while the callback runs, and the loop takes them in order.
        var messages = new ConcurrentQueue<byte[]>();
        // Starts at zero; each Release lets one Wait through, so no delivery's signal is lost.
        var delivered = new SemaphoreSlim(0);
        
        // Does no processing itself, so the callback returns at once and all the work happens in
        // the loop below.
        async Task Message(object sender, BasicDeliverEventArgs ea)
        {
            messages.Enqueue(ea.Body.ToArray());
            delivered.Release();
        }

        context.GetVariable(context.ContextId, "RabbitMq.Pumps.EventJobs", out List<RabbitMQPump<byte[]>> pump_list);
        var consumer = new AsyncEventingBasicConsumer(channels.Item2);
        consumer.Received += Message;
        // With autoAck true, the broker treats each message as acknowledged when it is delivered,
        // so this variant never calls BasicAckAsync.
        var channel_event_pump = new RabbitMQPump<byte[]>(
            channel: channels.Item2,
            consumerTag: await channels.Item2.BasicConsumeAsync(
                queue: "event_task_jobs_v1",
                autoAck: true,
                consumer: consumer
            ),
            isPublisher: false
        );
        pump_list.Add(channel_event_pump);

        // Runs for the life of the process; no branch leaves the loop.
        while (true)
        {
            // Blocks the current thread until the callback signals a new delivery.
            delivered.Wait();
            messages.TryDequeue(out var message);
            timerService.IncrementCount();
            var streamBuffer = new RecyclableMemoryStream(context.MemoryStreamManager); 
            await streamBuffer.WriteAsync(message); 
            streamBuffer.Position = 0;
            var body = serializer.Deserialize(streamBuffer.GetBuffer());
            // Only jobs whose decoded flag is set are forwarded; the others are counted and
            // dropped.
            if (body.DEBUG_RabbitMQ)
            {
                // The payload is the stream's buffer cut to its Length, which is exactly the bytes
                // copied from the delivery.
                await channels.Item3.BasicPublishAsync(
                    exchange: "genie_managed_task_data_v1",
                    mandatory: false,
                    routingKey: "task_create_jobs_v1",
                    body: new ReadOnlyMemory<byte>(streamBuffer.GetBuffer(), 0, (int) streamBuffer.Length));
            }
            // Disposing returns the pooled stream's blocks to the context's manager.
            streamBuffer.Dispose(); 
            await streamBuffer.DisposeAsync(); 
        }
    }
}
