// Stand-in for the back end that answers the Web API (the real one is another server): consumes
// the party requests published to the context's exchange and routing key, unpacks the Any and
// replies an EventTaskJob to the message's ReplyTo, completed for a valid party, else errored.
using System.Text;
using System.Text.Json;
using Party = Genie.ActorConsumer.Party;
using Genie.Common;
using Genie.Common.Types;
using Genie.Grpc;
using Google.Protobuf.WellKnownTypes;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace Genie.Stubs;

public static class Backend
{
    public static async Task Main()
    {
        await using var channel = await Respond(GenieContext.Build().Item1);
        Console.WriteLine("Back end stand-in answering; Ctrl+C to stop.");
        await Task.Delay(Timeout.Infinite);
    }

    public static async Task<IChannel> Respond(GenieContext context)
    {
        var connection = await new ConnectionFactory { Uri = context.StreamingSettings.BrokerUri }.CreateConnectionAsync();
        var channel = await connection.CreateChannelAsync();
        await channel.QueueDeclareAsync(context.RabbitMQ.Queue, durable: false, exclusive: false, autoDelete: true);
        await channel.QueueBindAsync(context.RabbitMQ.Queue, context.RabbitMQ.Exchange, context.RabbitMQ.RoutingKey);
        var consumer = new AsyncEventingBasicConsumer(channel);
        consumer.ReceivedAsync += async (_, message) =>
        {
            var request = Any.Parser.ParseFrom(message.Body.Span).Unpack<PartyRequest>();
            var valid = Party.IsValid(request);
            var job = new EventTaskJob(Party.GetPartyId(request), nameof(PartyRequest),
                valid ? EventTaskJobStatus.Completed : EventTaskJobStatus.Errored, DateTime.UtcNow, ex: valid ? null : "invalid party");
            if (message.BasicProperties.ReplyTo is { } replyTo)
                await channel.BasicPublishAsync("", replyTo, Encoding.UTF8.GetBytes(JsonSerializer.Serialize(job)));
        };
        await channel.BasicConsumeAsync(context.RabbitMQ.Queue, autoAck: true, consumer);
        return channel;
    }
}
