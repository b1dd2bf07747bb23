using System.Threading.Tasks.Dataflow;
using RabbitMQ.Client.Events;

namespace Genie.Common.Adapters.RabbitMQ;

/// <summary>
/// Runs a producer that copies broker deliveries into a bounded buffer and a consumer that drains
/// it with at most MaxDegreeOfParallelism concurrent handlers. T is not used by the shown code.
/// </summary>
public sealed class RabbitMQPump<T>
{
    private readonly TaskCompletionSource<bool> stop = new();
    /// <summary>
    /// Set on every delivery so the producer loop re-checks the stop flag sooner than its 30 second
    /// timeout.
    /// </summary>
    private readonly AutoResetEvent WaitHandle = new(initialState: false);

    // Prevent instances of this class to be created without calling `Run`.
    private RabbitMQPump(
        AsyncEventingBasicConsumer messageQueue,
        Func<BasicDeliverEventArgs, Task> processMessage,
        int maxDegreeOfParallelism,
        CancellationToken ct
    )
    {
        MessageQueue = messageQueue;
        MaxDegreeOfParallelism = maxDegreeOfParallelism;
        // The pump starts in the constructor, so Completion is live as soon as Run returns.
        Completion = RunAsync(processMessage, ct);
    }

    public Task Completion { get; }
    public int MaxDegreeOfParallelism { get; }
    public AsyncEventingBasicConsumer MessageQueue { get; }
    
    /// <summary>
    /// Starts reading incoming messages from the message queue and then
    /// calls <paramref name="processMessage"/> for each one (in parallel).
    /// </summary>
    /// <param name="messageQueue">The message queue.</param>
    /// <param name="processMessage">A routine that handles each incoming message.</param>
    /// <param name="maxDegreeOfParallelism">The maximum number of messages that can be 
    /// processed in parallel. Specifying a value above 1 will cause messages
    /// to be processed out-of-order.</param>
    /// <param name="ct">A cancellation token for stopping the reading of incoming
    /// messages.</param>
    public static RabbitMQPump<T> Run(
        AsyncEventingBasicConsumer messageQueue,
        Func<BasicDeliverEventArgs, Task> processMessage,
        int maxDegreeOfParallelism,
        CancellationToken ct = default
    )
    {
        ArgumentNullException.ThrowIfNull(messageQueue, nameof(messageQueue));
        ArgumentNullException.ThrowIfNull(processMessage, nameof(processMessage));
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(
            maxDegreeOfParallelism,
            0,
            nameof(maxDegreeOfParallelism)
        );

        // An already cancelled token throws here instead of starting a pump.
        ct.ThrowIfCancellationRequested();

        return new RabbitMQPump<T>(
            messageQueue,
            processMessage,
            maxDegreeOfParallelism,
            ct
        );
    }
    
    public TaskCompletionSource<bool> StopSignal => stop;

    public void Stop()
    {
        // TrySetResult makes repeated calls harmless; the producer sees the stop only after its
        // next wake-up, up to 30 seconds later.
        stop.TrySetResult(true); // trigger a graceful shutdown
    }
    
    /// <summary>
    /// Starts reading incoming messages from the message queue and then
    /// calls <paramref name="processMessage"/> for each one (in parallel).
    /// </summary>
    /// <param name="processMessage">A routine that handles each incoming message.</param>
    /// <param name="ct">A cancellation token for stopping the reading of incoming
    /// messages.</param>
    async Task RunAsync(
        Func<BasicDeliverEventArgs, Task> processMessage,
        CancellationToken ct = default
    )
    {
        // If cancelling has been request pass that on to the
        // producer so we can propagate cancellation request
        // to consumer.
        using var producerCTS = ct.CanBeCanceled
            ? CancellationTokenSource.CreateLinkedTokenSource(ct)
            : new CancellationTokenSource();

        // From here on every block and the producer share the linked token, so cancelling
        // producerCTS stops all of them.
        ct = producerCTS.Token;
        
        // Create a bounded buffer. The capacity is set to the same as `MaxDegreeOfParallelism`.
        var bufferOptions = new DataflowBlockOptions
        {
            BoundedCapacity = MaxDegreeOfParallelism,
            CancellationToken = ct
        };

        var buffer = new BufferBlock<BasicDeliverEventArgs>(bufferOptions);

        var producer = Task.Run(
            async () =>
            {
                AsyncEventHandler<BasicDeliverEventArgs> subscription = async (object sender, BasicDeliverEventArgs ea) =>
                {
                    WaitHandle.Set();
                    // The client lends ea.Body only while this handler runs, so the buffer takes a
                    // delivery that owns a copy of it.
                    var delivery = new BasicDeliverEventArgs(ea.ConsumerTag, ea.DeliveryTag, ea.Redelivered,
                        ea.Exchange, ea.RoutingKey, ea.BasicProperties, ea.Body.ToArray(), ea.CancellationToken);
                    // SendAsync waits while the buffer is full, which holds up the Received
                    // handler and gives back-pressure towards the broker.
                    await buffer.SendAsync(delivery, ct).ConfigureAwait(false);
                };

                try
                {
                    // The handler is removed in finally, so no delivery reaches the pump after the
                    // loop exits.
                    MessageQueue.ReceivedAsync += subscription;

                    // Leaves only once Stop has completed the task, or throws on cancellation
                    // below.
                    while (StopSignal.Task.Status != TaskStatus.RanToCompletion)
                    {
                        WaitHandle.WaitOne(30000);
                        ct.ThrowIfCancellationRequested();
                    }
                }
                finally
                {
                    // Completing the buffer in finally lets the consumer drain what was queued and
                    // finish, whether the loop stopped or threw.
                    MessageQueue.ReceivedAsync -= subscription;
                    buffer.Complete();
                    await Task.CompletedTask;
                }
            }, 
            ct
        );

        var executionOptions = new ExecutionDataflowBlockOptions
        {
            CancellationToken = ct,
            MaxDegreeOfParallelism = MaxDegreeOfParallelism,
            SingleProducerConstrained = true,
            BoundedCapacity = MaxDegreeOfParallelism
        };

        var consumer = new ActionBlock<BasicDeliverEventArgs>(async (BasicDeliverEventArgs message) =>
        {
            // Messages still waiting after cancellation are dropped before their handler runs.
            ct.ThrowIfCancellationRequested();
            await processMessage(message).ConfigureAwait(false);
            
        }, executionOptions);

        var linkOptions = new DataflowLinkOptions { PropagateCompletion = true };
        // With PropagateCompletion, buffer.Complete() also completes the consumer once the queued
        // items are handled.
        buffer.LinkTo(consumer, linkOptions);

        var finished = await Task.WhenAny(producer, consumer.Completion).ConfigureAwait(false);
        // A consumer that finishes first, for instance after a handler faults, would otherwise
        // leave the producer waiting on a buffer that no longer drains.
        if (finished == consumer.Completion)
        {
            // If the consumer has finished the producer should stop producing.
            // NOTE: the producer is likely checking for cancellation and may
            //       already be aware of this cancellation request.
            producerCTS.Cancel();
        }

        // Wait for them both to finish
        await Task.WhenAll(
                producer,
                consumer.Completion
            )
            .ConfigureAwait(false);
    }
}
