using Genie.Common.Adapters.RabbitMQ;
using Genie.Common.Performance;
using Genie.Common.Types;
using Genie.Common.Utils;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Xunit;

namespace Genie.Tests;

public class CommonTests
{
    [Fact]
    public async Task PumpHandsEachDeliveryToTheHandler()
    {
        await using var connection = await new ConnectionFactory { Uri = new Uri(GenieEnvironment.Get(EnvironmentVariable.RabbitMqPublished)) }.CreateConnectionAsync();
        await using var channel = await connection.CreateChannelAsync();
        var queue = (await channel.QueueDeclareAsync()).QueueName;
        var consumer = new AsyncEventingBasicConsumer(channel);
        var received = new List<string>();
        var all = new TaskCompletionSource();
        RabbitMQPump<string>.Run(consumer, message =>
        {
            lock (received)
            {
                received.Add(GenieEncoding.UTF8.GetString(message.Body.Span));
                if (received.Count == 3) all.TrySetResult();
            }
            return Task.CompletedTask;
        }, 2);
        await channel.BasicConsumeAsync(queue, autoAck: true, consumer);

        foreach (var body in new[] { "a", "b", "c" })
            await channel.BasicPublishAsync("", queue, GenieEncoding.UTF8.GetBytes(body));

        await all.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(["a", "b", "c"], received.Order());
        Assert.Throws<ArgumentOutOfRangeException>(() => RabbitMQPump<string>.Run(consumer, _ => Task.CompletedTask, 0));
    }

    [Fact]
    public void FeatureSurvivesGeoJsonRoundTrip()
    {
        var feature = new Feature(new Point(4.5, 52.1), new AttributesTable { { "name", "gate" } });

        var read = NetTopologyFeatureCollection.Deserialize(NetTopologyFeatureCollection.Serialize(feature));

        Assert.Equal(feature.Geometry, read.Geometry);
        Assert.Equal("gate", read.Attributes["name"]);
    }

    [Fact]
    public async Task PolicyStopsCreatingPastItsLimitUntilOneIsReturned()
    {
        var policy = new LimitedPooledObjectPolicy<object>(1);
        var first = policy.Create();

        var second = Task.Run(policy.Create);
        await Task.Delay(300);
        Assert.False(second.IsCompleted);

        policy.Return(first);
        await second.WaitAsync(TimeSpan.FromSeconds(5));
    }
}
