/*
 * Publishes one mock party message over RabbitMQ for each command, using a pooled connection
 * entry. The handler borrows an entry, configures it on first use, publishes the message packed as
 * a protobuf Any, and, unless fire-and-forget, waits up to 30 seconds for the reply signal. The
 * entry always goes back to the pool, and the reply is then checked for errors or timeout.
 */
using Chr.Avro.Abstract;
using Genie.Common;
using Genie.Common.Types;
using Genie.Common.Web;
using Genie.Grpc;
using Genie.Web.Api.Common;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Mediator;
using Microsoft.Extensions.ObjectPool;
using RabbitMQ.Client;

namespace Genie.Web.Api.Mediator.Commands;

public record RabbitMQCommand(ObjectPool<RabbitMQPooledObject> GeniePool, SchemaBuilder SchemaBuilder, bool FireAndForget)
    : IRequest;

public class RabbitMQCommandHandler(GenieContext genieContext) : BaseCommandHandler(genieContext),
    IRequestHandler<RabbitMQCommand>
{
    public async ValueTask<Unit> Handle(RabbitMQCommand command, CancellationToken cancellationToken)
    {
        var message = MockPartyCreator.GetParty();

        var entry = command.GeniePool.Get();
        bool onTime;
        EventTaskJob? result;
        try
        {
            // Counter is only incremented after a publish succeeds, so an entry that failed
            // earlier stays at zero and is configured again.
            if (entry.Counter == 0)
                await entry.Configure(command.SchemaBuilder, Context);

            var serialized = Any.Pack(message).ToByteArray();

            // A null ReplyTo tells the consumer that no reply is expected.
            var props = new BasicProperties() {ReplyTo = command.FireAndForget ? null : entry.EventChannel};

            // A reply that came after an earlier request's wait must not release this one.
            entry.Reset();
            await entry.Ingress.BasicPublishAsync(Context.RabbitMQ.Exchange , Context.RabbitMQ.RoutingKey , false, props, serialized);

            // Fire-and-forget skips the wait entirely, so onTime is always true then.
            onTime = command.FireAndForget || entry.ReceiveSignal.WaitOne(30_000);
            entry.Counter++;
            // Read before the entry goes back to the pool, where another request may overwrite it.
            result = entry.Result;
        }
        finally
        {
            command.GeniePool.Return(entry);
        }

        if (command.FireAndForget)
            return Unit.Value;

        // An errored result is reported ahead of a timeout.
        if (result?.Status == EventTaskJobStatus.Errored)
            throw new Exception("Actor Error: " + result?.Exception);
        if (!onTime)
            throw new Exception("No Response from server............................................");

        return Unit.Value;
    }
}
