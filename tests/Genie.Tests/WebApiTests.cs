/*
 * Checks the web API's /rabbit endpoint against two back ends. GetRabbit boots the app on a fixed
 * local port, makes one request and stops the app. One test lets Backend.Respond complete the job
 * and expects 200. The other answers with an Errored job and expects 500.
 */
using System.Net;
using System.Text.Json;
using Genie.Common;
using Genie.Common.Types;
using Genie.Common.Utils;
using Genie.Stubs;
using Genie.Web.Api;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Xunit;

namespace Genie.Tests;

public class WebApiTests
{
    private static async Task<HttpStatusCode> GetRabbit()
    {
        await using var app = Program.CreateBootstrappedAppProperties(["--urls", "http://127.0.0.1:5091"]);
        Program.MapEndpoints(app);
        await app.StartAsync();
        // The long timeout covers the round trip through the broker.
        using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(40) };
        var response = await http.GetAsync("http://127.0.0.1:5091/rabbit");
        await app.StopAsync();
        return response.StatusCode;
    }

    [Fact]
    public async Task RabbitAnswersOkWhenTheBackEndCompletesTheJob()
    {
        await using var backend = await Backend.Respond(GenieContext.Build().Item1);

        Assert.Equal(HttpStatusCode.OK, await GetRabbit());
    }

    [Fact]
    public async Task RabbitFailsWhenTheBackEndRepliesErrored()
    {
        var context = GenieContext.Build().Item1;
        await using var connection = await new ConnectionFactory { Uri = context.StreamingSettings.BrokerUri }.CreateConnectionAsync();
        await using var channel = await connection.CreateChannelAsync();
        // This temporary queue is bound with the app's exchange and routing key so the app's
        // request reaches this consumer.
        await channel.QueueDeclareAsync(context.RabbitMQ.Queue, durable: false, exclusive: false, autoDelete: true);
        await channel.QueueBindAsync(context.RabbitMQ.Queue, context.RabbitMQ.Exchange, context.RabbitMQ.RoutingKey);
        var consumer = new AsyncEventingBasicConsumer(channel);
        var errored = new EventTaskJob("job", "PartyRequest", EventTaskJobStatus.Errored, DateTime.UtcNow, ex: "refused");
        // Publishing to the default exchange with ReplyTo as the routing key delivers the errored
        // job straight to the app's reply queue.
        consumer.ReceivedAsync += async (_, message) =>
            await channel.BasicPublishAsync("", message.BasicProperties.ReplyTo!, GenieEncoding.UTF8.GetBytes(JsonSerializer.Serialize(errored)));
        await channel.BasicConsumeAsync(context.RabbitMQ.Queue, autoAck: true, consumer);

        Assert.Equal(HttpStatusCode.InternalServerError, await GetRabbit());
    }
}
