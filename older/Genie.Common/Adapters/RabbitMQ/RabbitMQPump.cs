/*
 * Feeds broker deliveries through an unbounded BufferBlock into an ActionBlock that runs
 * processMessage with limited parallelism. Run builds the pump, and its constructor starts the
 * pipeline on the thread pool and exposes it as Completion. The consumer's Received handler and
 * the ActionBlock both check the shared stop signal, which is set by Stop or by cancelling ct, and
 * they drop messages once it holds true. Completion ends when ct cancels the ActionBlock or a
 * processMessage exception faults it; either way the handler is then removed from the consumer.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace Genie.Common.Adapters.RabbitMQ;

public sealed class RabbitMQPump<T>
{
    readonly AsyncEventingBasicConsumer messageQueue;
    readonly Func<BasicDeliverEventArgs, Task> processMessage;
    readonly int maxDegreeOfParallelism;
    readonly TaskCompletionSource<bool> stop = new TaskCompletionSource<bool>();

    public static RabbitMQPump<T> Run(AsyncEventingBasicConsumer messageQueue, Func<BasicDeliverEventArgs, Task> processMessage, int maxDegreeOfParallelism, CancellationToken ct = default)
    {
        return new RabbitMQPump<T>(messageQueue, processMessage, maxDegreeOfParallelism, async pump =>
        {
            // Pipe all incoming messages to an ActionBlock which
            // will do the work to handle them asynchronously and
            // maybe concurrently.

            var buffer = new BufferBlock<BasicDeliverEventArgs>();
            // The block holds at most maxDegreeOfParallelism messages: with 4, four run while a
            // fifth waits in the unbounded buffer; a value of 0 is rejected by the options,
            // faulting Completion before the handler is attached.
            var work = new ActionBlock<BasicDeliverEventArgs>(async message =>
            {
                if (!ct.CanBeCanceled || !ct.IsCancellationRequested)
                {
                    // Each processed message registers this callback while it runs, so a
                    // cancellation of ct meanwhile also raises the stop signal.
                    using var registration = ct.Register(() => RabbitMQPump<T>.Stop(pump));

                    // Messages already queued when stop is raised are discarded without reaching
                    // processMessage.
                    if (pump.StopSignal.Task.IsCompleted && pump.StopSignal.Task.Result) return;

                    await pump.processMessage(message).ConfigureAwait(
                        continueOnCapturedContext: false);
                }
            }, new ExecutionDataflowBlockOptions
            {
                CancellationToken = ct,
                MaxDegreeOfParallelism = maxDegreeOfParallelism,
                BoundedCapacity = maxDegreeOfParallelism,
            });

            AsyncEventHandler<BasicDeliverEventArgs> handler = async (sender, message) =>
            {
                if (ct.IsCancellationRequested) pump.StopSignal.TrySetResult(ct.IsCancellationRequested);
                if (!(pump.StopSignal.Task.IsCompleted && pump.StopSignal.Task.Result))
                    await buffer.SendAsync(message, ct);
                await Task.Yield();
            };

            // Consume messages
            pump.messageQueue.Received += handler;

            try
            {
                await Task.Yield();

                // Linking after subscribing is harmless, because early deliveries wait in the
                // buffer until the link forwards them.
                buffer.LinkTo(work, new DataflowLinkOptions
                {
                    PropagateCompletion = true
                });

                /*
                    Only block READING messages. We have to wait for the
                    messsages to finish processing before we shut down
                    the client.
                */
                await work.Completion.ConfigureAwait(
                    continueOnCapturedContext: false);
            }
            finally
            {
                pump.messageQueue.Received -= handler;
            }
        });
    }

    RabbitMQPump(AsyncEventingBasicConsumer messageQueue, Func<BasicDeliverEventArgs, Task> processMessage, int maxDegreeOfParallelism, Func<RabbitMQPump<T>, Task> goForIt)
    {
        this.messageQueue = messageQueue;
        this.processMessage = processMessage;
        this.maxDegreeOfParallelism = maxDegreeOfParallelism;
        // The fields are assigned before this line, so the pipeline started here sees them, and
        // Run returns without waiting for it.
        Completion = Task.Run(() => goForIt(this));
    }

    public Task Completion { get; }

    public int MaxDegreeOfParallelism => maxDegreeOfParallelism;

    public AsyncEventingBasicConsumer MessageQueue => messageQueue;

    public TaskCompletionSource<bool> StopSignal => stop;

    public void Stop()
    {
        Stop(this);
    }

    static void Stop(RabbitMQPump<T> pump)
    {
        pump.stop.TrySetResult(true);
    }
}
