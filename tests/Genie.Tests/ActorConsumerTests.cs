/*
 * Tests the actor consumer in three ways. First it checks the party rules: how an id is picked
 * from a request, when a request counts as valid, and how a job is built. Then a protobuf
 * PartyRequest goes into a mock Kafka topic, the service runs in the background, and the test
 * reads the Avro job it emits and waits for the service group's committed offset. Last, a Pulsar
 * test runs against each of two service implementations through an HTTP-fronted broker. Decode is
 * shared by both message tests and reads its schema from the context.
 */
using Chr.Avro.Serialization;
using Confluent.Kafka;
using Genie.ActorConsumer;
using Genie.Common;
using Genie.Common.Utils;
using Genie.Common.Web;
using Genie.Grpc;
using Genie.Stubs;
using Google.Protobuf;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Logging;
using Xunit;
using KafkaJob = Genie.Common.Kafka.EventTaskJob;
using Party = Genie.ActorConsumer.Party;

namespace Genie.Tests;

public class ActorConsumerTests
{
    /// <summary>
    /// Builds a binary Avro reader from the schema text in context.Consumer.Schema, so the bytes
    /// must have been written with that same schema.
    /// </summary>
    private static KafkaJob Decode(GenieContext context, byte[] data)
    {
        var serializer = new BinarySerializer<KafkaJob>();
        serializer.Initialize(new MemoryStream(GenieEncoding.UTF8.GetBytes(context.Consumer.Schema.Value)));
        return serializer.Deserialize(data);
    }

    [Fact]
    public void PartyRules()
    {
        var request = MockPartyCreator.GetParty();
        var signed = new PartyRequest { Party = new Genie.Grpc.Party { Name = "signed" }, SignedParty = new SignedParty { PartyId = "signed-id" } };

        // A full Party yields its CosmosBase identifier id, a SignedParty yields its PartyId, and
        // an empty request yields an empty string.
        Assert.Equal(request.Party.CosmosBase.Identifier.Id, Party.GetPartyId(request));
        Assert.Equal("signed-id", Party.GetPartyId(signed));
        Assert.Equal("", Party.GetPartyId(new PartyRequest()));
        Assert.True(Party.IsValid(request));
        Assert.True(Party.IsValid(signed));
        // A SignedParty alone is invalid, and so is a Party holding only a name, yet the same
        // name-only Party paired with a SignedParty is valid.
        Assert.False(Party.IsValid(new PartyRequest { SignedParty = signed.SignedParty }));
        Assert.False(Party.IsValid(new PartyRequest { Party = new Genie.Grpc.Party { Name = "no id" } }));

        var job = Party.MakeEventTaskJob("tenant", "job-id", DateTime.UnixEpoch);
        // The job id fills both Id and GatewayIdentity; the tuple compares all four fields in one
        // assert.
        Assert.Equal(("job-id", "job-id", "tenant", DateTime.UnixEpoch), (job.Id, job.Task.GatewayIdentity, job.Task.TenantId, job.RecordDate));
    }

    [Fact]
    public async Task KafkaTurnsPartyRequestIntoAvroJobAndCommits()
    {
        var (cluster, bootstrap) = KafkaMock.Start();
        using var mock = cluster;
        // The mock's bootstrap address goes into the environment before the context is built, so
        // the order of these two lines matters.
        Environment.SetEnvironmentVariable(nameof(EnvironmentVariable.KafkaBootstrapServers), bootstrap);
        var context = KafkaService.GetContext();
        var request = MockPartyCreator.GetParty();
        using var producer = new ProducerBuilder<string, byte[]>(context.ProducerConfig).Build();
        // put keeps the partition and offset of this message for the commit check at the end.
        var put = await producer.ProduceAsync(context.Consumer.Topic, new Message<string, byte[]> { Key = "party", Value = request.ToByteArray() });

        // The service loop is started and never awaited; it consumes with the same config whose
        // group is queried below.
        _ = Task.Run(() => KafkaService.Kafka(context.UConsumerConfig.pc, context, LoggingHelper.getLogger<KafkaService>(LoggingHelper.getLoggerFactory())));

        // A separate group id gives this reader its own offsets, so it does not take messages from
        // the service's group.
        using var reader = new ConsumerBuilder<string, byte[]>(new ConsumerConfig(context.UConsumerConfig.pc) { GroupId = "reader" }).Build();
        reader.Subscribe(KafkaMock.JobTopic);
        ConsumeResult<string, byte[]>? produced = null;
        // The downstream topic exists only once the service has produced to it.
        for (var i = 0; i < 100 && produced == null; i++)
            try { produced = reader.Consume(TimeSpan.FromSeconds(1)); } catch (ConsumeException) { await Task.Delay(100); }
        // If all 100 attempts return nothing, produced stays null and the test fails here.
        var job = Decode(context, produced!.Message.Value);
        Assert.Equal((Party.GetPartyId(request), context.TenantId), (job.Id, job.Task.TenantId));

        // This consumer never subscribes; it only reads the committed offsets of the service's
        // group.
        using var group = new ConsumerBuilder<string, byte[]>(context.UConsumerConfig.pc).Build();
        var committed = Offset.Unset;
        // Kafka commits the next offset to read, so a message put at offset 0 shows as committed
        // 1. The loop polls up to 50 times, 100 ms apart.
        for (var i = 0; i < 50 && committed != put.Offset + 1; i++, await Task.Delay(100))
            committed = group.Committed([put.TopicPartition], TimeSpan.FromSeconds(5))[0].Offset;
        Assert.Equal(put.Offset + 1, committed);
    }

    /// <summary>Keeps what a service logs.</summary>
    private class ListLogger : ILogger
    {
        /// <summary>
        /// Every formatted message is recorded, since IsEnabled accepts all levels and scopes are
        /// ignored.
        /// </summary>
        public List<string> Lines { get; } = [];
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
            Lines.Add(formatter(state, exception));
    }

    /// <summary>
    /// The same scenario runs once for each service implementation, chosen by name below.
    /// </summary>
    [Theory]
    [InlineData(nameof(PulsarService))]
    [InlineData(nameof(ApachePulsarService))]
    public async Task PulsarSendsJobAndAcksOnlyForValidRequest(string service)
    {
        var url = GenieEnvironment.Get(EnvironmentVariable.PulsarServiceUrl);
        await using var broker = PulsarBroker.Build(url);
        await using var control = ControlServer.Build(GenieEnvironment.Get(EnvironmentVariable.ControlUrl));
        await broker.StartAsync();
        await control.StartAsync();
        var context = PulsarService.GetContext();
        using var http = new HttpClient { BaseAddress = new Uri(url + "/") };
        Func<GenieContext, ILogger, Task> run = service == nameof(PulsarService) ? PulsarService.Pulsar : ApachePulsarService.Pulsar;

        // Posts the request to the consumer topic, awaits one run of the service, and then drains
        // the producer topic. Each call reads through a fresh subscription and stops at the first
        // reply that is not 200 OK.
        async Task<List<KafkaJob>> Handle(PartyRequest request, ListLogger logger)
        {
            await http.PostAsync($"topics/{context.ConfigConsumerPulsar().Core.Topic}/messages", new ByteArrayContent(request.ToByteArray()));
            await run(context, logger);
            var jobs = new List<KafkaJob>();
            var reader = $"topics/{context.ProducerPulsarConfig.Core.Topic}/subscriptions/{Guid.NewGuid():N}/next";
            while ((await http.PostAsync(reader, null)) is { StatusCode: System.Net.HttpStatusCode.OK } response)
                jobs.Add(Decode(context, await response.Content.ReadAsByteArrayAsync()));
            return jobs;
        }

        var valid = MockPartyCreator.GetParty();
        var validLog = new ListLogger();
        var jobs = await Handle(valid, validLog);
        // The topic can hold jobs from earlier runs, so only the last one is checked.
        Assert.Equal(Party.GetPartyId(valid), jobs.Last().Id);
        Assert.Contains(validLog.Lines, line => line.StartsWith("AckMessage: [id: "));

        var invalidLog = new ListLogger();
        // An equal count means the invalid request added no job. This relies on each fresh
        // subscription reading the whole topic.
        Assert.Equal(jobs.Count, (await Handle(new PartyRequest(), invalidLog)).Count);
        Assert.Contains("INVALID", invalidLog.Lines);
    }
}
