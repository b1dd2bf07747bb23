/*
 * Holds one request's broker connection and two channels for reuse through an object pool; Reset
 * clears the base-class signals and restarts the drain timer, and Configure closes the earlier
 * connection, opens fresh connection state and declares queues.
 */
using Microsoft.Extensions.ObjectPool;

namespace Genie.Web.Api.Common;

using Chr.Avro.Abstract;
using Chr.Avro.Representation;
using Genie.Common;
using Genie.Common.Performance;
using Genie.Common.Types;
using global::RabbitMQ.Client;

public class RabbitMQPooledObject : GeniePooledObject
{
    public AutoResetEvent ReceiveSignal = new(false);

    public IConnection Connect { get; set; } = null!;
    public IChannel Ingress { get; set; } = null!;
    public IChannel Events { get; set; } = null!;
    public EventTaskJob Result { get; set; } = null!;

    public void Reset()
    {
        InFlight.Reset();
        Errors.Reset();
        WaitHandle.Reset();
        Closing.Reset();
        Complete.Reset();
        DrainTime.Restart();
    }

    /// <summary>
    /// Allows for working around GetAwaiter().GetResult()
    /// </summary>
    /// <returns></returns>
    public async Task Configure(SchemaBuilder schemaBuilder, GenieContext genieContext)
    {
        GenieContext = genieContext;

        // Built before connecting; its namespace becomes the reply queue's dead-letter exchange
        // and its qualified name the dead-letter routing key.
        var schema = schemaBuilder
            .Build<GenerateRows>()
            .As<AvroSchema>();

        // Each call closes the connection of any earlier Configure, with its channels, and opens a
        // new one in its place.
        if (Connect is not null) await Connect.CloseAsync();
        Connect = await GenieContext.ConnectionFactory.CreateConnectionAsync();
        Ingress = await Connect.CreateChannelAsync();
        Events = await Connect.CreateChannelAsync();

        // The name is keyed by the context's Location, so objects with the same Location declare
        // the same shared, non-exclusive queue.
        var requestQueue = await Ingress.QueueDeclareAsync(queue: $"{genieContext.Location}-replies-queue", durable: false,
            exclusive: false, autoDelete: false, arguments: new Dictionary<string, object?>
            {
                {
                    "x-dead-letter-exchange", schema.Namespace
                },
                {
                    "x-dead-letter-routing-key", schema.QualifiedName
                },
            });

        /* back end doesn't need temporary reply queue */
        if (!string.IsNullOrEmpty(genieContext.ConnectionFactory.EventConsumerTag))
        {
            // Declared only when an event consumer tag is set; exclusive ties the queue to this
            // connection.
            var eventQueue = await Events.QueueDeclareAsync(queue: $"{genieContext.ReplyTo}.events.temp-reply-queue", durable: false,
                exclusive: true, autoDelete: false);
        }
    }
}
