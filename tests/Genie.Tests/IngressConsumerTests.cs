/*
 * Integration tests for the ingress consumer. A job is published to RabbitMQ with content-type and
 * target-gateway headers, and the single-threaded service stores it in Postgres. A second delivery
 * of the same job must leave the stored count at one, and rabbitmqctl must then show no
 * unacknowledged deliveries. SavedOnce drives this sequence for both a JSON body and an Avro body,
 * using Publish to send, Stored to count rows and Unacknowledged to read the queue.
 */
using System.Diagnostics;
using System.Text.Json;
using Chr.Avro.Serialization;
using Genie.Common;
using Genie.Common.Types;
using Genie.Common.Utils;
using Genie.IngressConsumer.Services;
using Npgsql;
using RabbitMQ.Client;
using Xunit;

namespace Genie.Tests;

public class IngressConsumerTests
{
    private static EventTaskJob NewJob()
    {
        // One fresh GUID serves as both job id and GatewayIdentity, so Stored counts only this
        // run's rows.
        var id = Guid.NewGuid().ToString();
        return new EventTaskJob(id, "PartyRequest", EventTaskJobStatus.InProgress, DateTime.UtcNow)
        {
            Task = new EventTask { GatewayIdentity = id, TenantId = "tenant" }
        };
    }

    private static async Task Publish(string type, string gatewayId, byte[] body)
    {
        await using var connection = await new ConnectionFactory { Uri = new Uri(GenieEnvironment.Get(EnvironmentVariable.RabbitMqPublished)) }.CreateConnectionAsync();
        await using var channel = await connection.CreateChannelAsync();
        // Header values are sent as UTF-8 bytes, not strings.
        var properties = new BasicProperties
        {
            Headers = new Dictionary<string, object?>
            {
                [QueueStatic.ContentType] = GenieEncoding.UTF8.GetBytes(type),
                [QueueStatic.JobTargetGatewayId] = GenieEncoding.UTF8.GetBytes(gatewayId)
            }
        };
        await channel.BasicPublishAsync(QueueStatic.Exchange, "jobs", false, properties, body);
    }

    private static async Task<long> Stored(string gatewayId)
    {
        await using var connection = new NpgsqlConnection(PostgresSettingBatched.Config);
        await connection.OpenAsync();
        // The unnamed parameter added below binds to $1 by position.
        await using var command = new NpgsqlCommand("SELECT count(*) FROM event_task_jobs WHERE gateway_identity = $1", connection);
        command.Parameters.AddWithValue(gatewayId);
        // count(*) returns a bigint, hence the cast to long.
        return (long)(await command.ExecuteScalarAsync())!;
    }

    /// <summary>
    /// The jobs queue's row of rabbitmqctl: its name and how many deliveries wait for an ack.
    /// </summary>
    private static async Task<string> Unacknowledged()
    {
        // The -q flag suppresses the banner, so the output holds only tab-separated rows.
        using var ctl = Process.Start(new ProcessStartInfo("rabbitmqctl", ["-q", "list_queues", "name", "messages_unacknowledged"]) { RedirectStandardOutput = true })!;
        var rows = (await ctl.StandardOutput.ReadToEndAsync()).Split('\n');
        // The tab stops a queue whose name merely starts with the jobs name from matching; Single
        // throws if the row is missing.
        return rows.Single(row => row.StartsWith(QueueStatic.Jobs + "\t"));
    }

    /// <summary>
    /// Sends the job twice through the program's consumers: stored on the first delivery, skipped on the repeat,
    /// and both deliveries acknowledged.
    /// </summary>
    private static async Task SavedOnce(string type, EventTaskJob job, byte[] body)
    {
        // The service is started and awaited before the first publish.
        await RabbitMQServiceSingleThreaded.RabbitMq(new GenieContext(new GenieConfig(), new Checkpointer()));
        var id = job.Task!.GatewayIdentity;

        await Publish(type, id, body);
        // Polls up to 100 times, 100 ms apart, for the first row.
        for (var i = 0; i < 100 && await Stored(id) == 0; i++) await Task.Delay(100);
        Assert.Equal(1, await Stored(id));

        await Publish(type, id, body);
        // A skipped duplicate leaves nothing to poll for, so the test waits a fixed time.
        await Task.Delay(2000);
        Assert.Equal(1, await Stored(id));
        Assert.Equal(QueueStatic.Jobs + "\t0", await Unacknowledged());
    }

    [Fact]
    public async Task JsonJobIsStoredOnce()
    {
        var job = NewJob();
        await SavedOnce(ContentType.JsonUtf8.Type, job, GenieEncoding.UTF8.GetBytes(JsonSerializer.Serialize(job)));
    }

    [Fact]
    public async Task AvroJobIsStoredOnce()
    {
        var job = NewJob();
        var body = new MemoryStream();
        // The schema file is read relative to the working directory, and the job is written into
        // the stream as Avro binary.
        new BinarySerializerBuilder().BuildDelegate<EventTaskJob>(Avro.Schema.Parse(File.ReadAllText("Avro/EventTaskJob.avsc")))(job, new Chr.Avro.Serialization.BinaryWriter(body));
        await SavedOnce(ContentType.AvroBinary.Type, job, body.ToArray());
    }
}
