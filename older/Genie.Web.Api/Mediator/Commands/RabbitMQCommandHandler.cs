/*
 * Takes a pooled broker object, resets and configures it, publishes one benchmark request with a
 * fresh id, waits up to three seconds for completion (then as long for the error signal), and
 * returns the object to the pool, also when a step throws.
 */
using Genie.Common;
using Genie.Common.Functional;
using Genie.Common.Performance;
using Genie.Common.Types;
using Genie.Common.Web;
using Genie.Grpc;
using RabbitMQ.Client;

namespace Genie.Web.Api.Mediator.Commands;

using Chr.Avro.Abstract;
using global::Mediator;
using Microsoft.Extensions.ObjectPool;

public class RabbitMQCommandHandler() : BaseCommandHandler, IRequestHandler<RabbitMQCommand>
{
    public async ValueTask<Unit> Handle(RabbitMQCommand command, CancellationToken cancellationToken)
    {
        var genieContext = new GenieContext();
        // Get may hand back an object used by an earlier request, so Reset clears its signals and
        // timer before Configure sets it up again.
        var entry = command.GeniePool.Get();

        try
        {
            // set some context (signals, etc.)
            entry.Reset();
            await entry.Configure(command.SchemaBuilder, genieContext);

            // Create request
            var request = new PartyBenchmarkRequest
            {
                PartyId = Guid.NewGuid().ToString()
            };

            // Create batch work item
            var batch = new EventTaskJob(request);

            // Run work through pipeline (we'll measure x of these)
            Log.LogTrace("Starting rabbit pipeline");
            var messageId = await batch.Publish(entry, command.FireAndForget);
            Log.LogTrace($"Sent com.valtetor.DevCommitLookup: {{messageId:{entry}}}", messageId);

            // Get the result
            var result = batch.Completion.Wait(3000);
            // On timeout, waits up to three seconds more for the pool object's error signal before
            // the object goes back to the pool.
            if (!result)
            {
                entry.ErrorSignal.WaitOne(3000);
            }
        }
        finally
        {
            command.GeniePool.Return(entry);
        }
        return await Unit.Task;
    }
}
