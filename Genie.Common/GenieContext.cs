using Confluent.Kafka;
using Genie.Common.Settings;
using Genie.Common.Types;
using Genie.Common.Utils;
using Grpc.Net.Client;
using static Genie.Common.Utils.GenieEnvironment;

namespace Genie.Common;

public class GenieConfig
{
    public bool DatabaseChangeHistory { get; set; } = bool.Parse(Get(EnvironmentVariable.DatabaseChangeHistory));
}

/// <summary>
/// Marks the place a consumer has reached; the context's Updated time is its checkpoint.
/// </summary>
public class Checkpointer;

public record StreamingSettings(Uri BrokerUri);

public record UConsumerConfig(ConsumerConfig pc);

public record ConsumerSettings(string Topic, KeyValuePair<string, string> Schema);

public record PulsarCore(string EndpointUrl, string Topic, string ConsumerName);

public record PulsarConfig(PulsarCore Core);

/// <summary>
/// The settings and services that the programs share, all read from the environment
/// (see GenieEnvironment).
/// </summary>
public class GenieContext
{
    public GenieContext(GenieConfig config, Checkpointer checkpointer) : this(GetEnvironmentId() + "." + GetTenantId())
    {
        Config = config;
        Checkpointer = checkpointer;
    }

    public GenieContext(string serviceRef)
    {
        ServiceRef = serviceRef;
        var broker = new Uri(Get(EnvironmentVariable.RabbitMqPublished));
        var user = Uri.UnescapeDataString(broker.UserInfo).Split(':');
        RabbitMQ = new RabbitMQSettings(Get(EnvironmentVariable.RabbitMqExchange), Get(EnvironmentVariable.RabbitMqQueue),
            Get(EnvironmentVariable.RabbitMqRoutingKey), user[0], user.ElementAtOrDefault(1) ?? "", broker.AbsolutePath, broker.Host);
        StreamingSettings = new StreamingSettings(broker);
        var servers = Get(EnvironmentVariable.KafkaBootstrapServers);
        UConsumerConfig = new UConsumerConfig(new ConsumerConfig
        {
            BootstrapServers = servers, GroupId = serviceRef, AutoOffsetReset = AutoOffsetReset.Earliest, EnableAutoCommit = false
        });
        ProducerConfig = new ProducerConfig { BootstrapServers = servers };
        var schema = new KeyValuePair<string, string>(nameof(Kafka.EventTaskJob),
            AvroSupport.GetSchemaBuilder().BuildSchema<Kafka.EventTaskJob>().ToString());
        Consumer = new ConsumerSettings(Get(EnvironmentVariable.KafkaConsumerTopic), schema);
        ConsumerPulsarSchemaAvro = schema;
        ConsumerSchemaRegistry = new(Get(EnvironmentVariable.SchemaRegistryUrl), new KeyValuePair<string, string>("", ""));
        ProducerPulsarConfig = new PulsarConfig(new PulsarCore(Get(EnvironmentVariable.PulsarServiceUrl),
            Get(EnvironmentVariable.PulsarProducerTopic), serviceRef + ".producer"));
        ControlChannel = GrpcChannel.ForAddress(Get(EnvironmentVariable.ControlUrl));
    }

    public static (GenieContext, GenieConfig) Build()
    {
        var config = new GenieConfig();
        return (new GenieContext(config, new Checkpointer()), config);
    }

    public static string GetEnvironmentId() => Get(EnvironmentVariable.EnvironmentId);

    public static string GetTenantId() => Get(EnvironmentVariable.TenantId);

    public GenieConfig Config { get; } = new();
    public Checkpointer Checkpointer { get; } = new();
    public DateTime Updated { get; set; }

    public string ServiceRef { get; }
    public string TenantId { get; } = GetTenantId();
    public string SubscriptionId { get; } = Get(EnvironmentVariable.SubscriptionId);
    public RabbitMQSettings RabbitMQ { get; }
    public StreamingSettings StreamingSettings { get; }
    public UConsumerConfig UConsumerConfig { get; }
    public ProducerConfig ProducerConfig { get; }
    public ConsumerSettings Consumer { get; }
    public KeyValuePair<string, KeyValuePair<string, string>> ConsumerSchemaRegistry { get; }
    public KeyValuePair<string, string> ConsumerPulsarSchemaAvro { get; }
    public PulsarConfig ProducerPulsarConfig { get; }
    public GrpcChannel ControlChannel { get; }

    public PulsarConfig ConfigConsumerPulsar() =>
        new(new PulsarCore(Get(EnvironmentVariable.PulsarServiceUrl), Get(EnvironmentVariable.PulsarConsumerTopic), ServiceRef));

    public async Task<bool> IsJobPresent(CounterConsoleLogger timer, string gatewayId)
    {
        using var postgres = new PostgresContext(PostgresSettingBatched.Config, Config.DatabaseChangeHistory);
        return await postgres.IsJobPresent(timer, gatewayId);
    }

    /// <summary>
    /// Stores the job and moves Updated on, so a consumer that still saves is not seen as idle.
    /// </summary>
    public async Task Save(CounterConsoleLogger timer, EventTaskJob job)
    {
        using var postgres = new PostgresContext(PostgresSettingBatched.Config, Config.DatabaseChangeHistory);
        await postgres.SaveBatch(timer, job);
        Updated = DateTimeExtension.Now();
    }
}
