/*
 * Feeds deliveries from an async RabbitMQ consumer into a Dataflow buffer linked to an action
 * block, which runs the supplied handler with at most MaxDegreeOfParallelism calls at once. Run
 * builds the pump and starts the wiring without awaiting it. Each delivery is acknowledged as soon
 * as the buffer accepts it, before the handler has run. Stop cancels the shared completion source,
 * which unhooks the consumer event and completes the buffer; Completion ends once the action block
 * has run the queued messages. A handler that throws faults the block, which stops the pump too.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RabbitMQ.Client.Events;
using System.Threading.Tasks.Dataflow;

namespace Genie.Common.Adapters.RabbitMQ;

public sealed class RabbitMQPump<T>
{
    public AsyncEventingBasicConsumer MessageQueue { get; }
    public TaskCompletionSource<bool> StopSignal { get; }
    public Task Completion { get; private set; }
    public int MaxDegreeOfParallelism { get; }
    public void Stop() { StopSignal.TrySetCanceled(); }
    public static RabbitMQPump<T> Run(AsyncEventingBasicConsumer messageQueue, Func<BasicDeliverEventArgs,
        Task> processMessage, int maxDegreeOfParallelism, CancellationToken ct = default(CancellationToken))
    {
        var dataFlow = new RabbitMQPump<T>(messageQueue, maxDegreeOfParallelism, ct);
        dataFlow.Completion = dataFlow.RunAsync(processMessage, ct);
        return dataFlow;
    }
    private async Task RunAsync(Func<BasicDeliverEventArgs, Task> processMessage, CancellationToken ct)
    {
        var buffer = new BufferBlock<BasicDeliverEventArgs>(
            new DataflowBlockOptions { CancellationToken = ct });
        var handleMessage = new ActionBlock<BasicDeliverEventArgs>(async message =>
        {
            await processMessage(message);
        },
        new ExecutionDataflowBlockOptions
        {
            MaxDegreeOfParallelism = MaxDegreeOfParallelism,
            CancellationToken = ct
        });
        buffer.LinkTo(handleMessage, new DataflowLinkOptions { PropagateCompletion = true });
        _ = handleMessage.Completion.ContinueWith(_ => Stop());
        // The client lends ea.Body only while this handler runs, so the buffer takes a delivery that
        // owns a copy of it.
        AsyncEventHandler<BasicDeliverEventArgs> subscription =
            async (sender, ea) => { if (await buffer.SendAsync(new BasicDeliverEventArgs(ea.ConsumerTag, ea.DeliveryTag, ea.Redelivered,
                ea.Exchange, ea.RoutingKey, ea.BasicProperties, ea.Body.ToArray(), ea.CancellationToken))) await MessageQueue.Channel.BasicAckAsync(ea.DeliveryTag, false); };
        MessageQueue.ReceivedAsync += subscription;
        await Task.Run(async () =>
        {
            try
            {
                // Stop cancels this task, so the await throws; the catch lets the cleanup below
                // still run.
                await StopSignal.Task;
            }
            catch
            {
                // ignored
            }
            MessageQueue.ReceivedAsync -= subscription;
            buffer.Complete();
        });
        await handleMessage.Completion;
    }

    RabbitMQPump(AsyncEventingBasicConsumer messageQueue, int maxDegreeOfParallelism, CancellationToken ct)
    {
        MessageQueue = messageQueue;
        MaxDegreeOfParallelism = maxDegreeOfParallelism;
        StopSignal = new TaskCompletionSource<bool>();
    }
}
