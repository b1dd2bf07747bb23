/*
 * Checks three shared helpers. A RabbitMQ pump must hand each of nine published messages to its
 * handler, and it rejects a count of zero. A connection to a virtual host that does not exist must
 * fail once a channel is opened. A GeoJSON feature must keep its geometry and attribute through
 * serialization. A pooled-object policy with a limit of one must block Create until an object is
 * returned.
 */
using Genie.Common.Adapters.RabbitMQ;
using Genie.Common.Performance;
using Genie.Common.Settings;
using Genie.Common.Types;
using Genie.Common.Utils;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ.Client.Exceptions;
using Xunit;

namespace Genie.Tests;

public class CommonTests
{
    [Fact]
    public async Task PumpHandsEachDeliveryToTheHandler()
    {
        await using var connection = await RabbitUtils.GetConnection(new RabbitMQSettings("", "", "", "guest", "guest", "/", "localhost"), true);
        await using var channel = await connection.CreateChannelAsync();
        // The server names the queue, so each run gets its own.
        var queue = (await channel.QueueDeclareAsync()).QueueName;
        var consumer = new AsyncEventingBasicConsumer(channel);
        var received = new List<string>();
        var all = new TaskCompletionSource();
        var bodies = Enumerable.Range(1, 9).Select(i => $"m{i}").ToArray();
        // The handler lock guards received against overlapping calls; the 50 ms delay makes
        // overlap likely when the pump runs more than one.
        RabbitMQPump<string>.Run(consumer, async message =>
        {
            await Task.Delay(50);
            lock (received)
            {
                received.Add(GenieEncoding.UTF8.GetString(message.Body.Span));
                if (received.Count == bodies.Length) all.TrySetResult();
            }
        }, 2);
        // Consuming starts only after the pump is attached to the consumer.
        await channel.BasicConsumeAsync(queue, autoAck: true, consumer);

        foreach (var body in bodies)
        {
            await channel.BasicPublishAsync("", queue, GenieEncoding.UTF8.GetBytes(body));
            await Task.Delay(5);
        }

        await all.Task.WaitAsync(TimeSpan.FromSeconds(10));
        // Both lists are sorted, because only the set of bodies is asserted, not their order.
        Assert.Equal(bodies.Order(), received.Order());
        Assert.Throws<ArgumentOutOfRangeException>(() => RabbitMQPump<string>.Run(consumer, _ => Task.CompletedTask, 0));
        // Getting the connection to the missing vhost does not throw; the failure surfaces when a
        // channel is opened.
        var elsewhere = await RabbitUtils.GetConnection(new RabbitMQSettings("", "", "", "guest", "guest", "no-such-vhost", "localhost"), true);
        await Assert.ThrowsAnyAsync<OperationInterruptedException>(() => elsewhere.CreateChannelAsync());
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

        // Create blocks at the limit, so it runs on the thread pool and the test checks after 300
        // ms that it has not finished.
        var second = Task.Run(policy.Create);
        await Task.Delay(300);
        Assert.False(second.IsCompleted);

        policy.Return(first);
        await second.WaitAsync(TimeSpan.FromSeconds(5));

        // The second object now holds the only slot, so the third Create waits until that object
        // is returned.
        var third = Task.Run(policy.Create);
        await Task.Delay(300);
        Assert.False(third.IsCompleted);
        policy.Return(await second);
        await third.WaitAsync(TimeSpan.FromSeconds(5));
    }
}
