namespace Genie.Common.Utils;

/// <summary>
/// The settings the programs read from the environment; each name is also the variable's name.
/// </summary>
public enum EnvironmentVariable
{
    RabbitMqPublished,
    RabbitMqConnection,
    RabbitMqExchange,
    RabbitMqQueue,
    RabbitMqRoutingKey,
    PostgresConnection,
    DatabaseChangeHistory,
    EnvironmentId,
    TenantId,
    SubscriptionId,
    KafkaBootstrapServers,
    KafkaConsumerTopic,
    SchemaRegistryUrl,
    PulsarServiceUrl,
    PulsarConsumerTopic,
    PulsarProducerTopic,
    ControlUrl
}

public static class GenieEnvironment
{
    // Every default points at a server on this machine.
    private static readonly Dictionary<EnvironmentVariable, string> Defaults = new()
    {
        [EnvironmentVariable.RabbitMqPublished] = "amqp://guest:guest@localhost:5672/",
        [EnvironmentVariable.RabbitMqConnection] = "amqp://guest:guest@localhost:5672/",
        [EnvironmentVariable.RabbitMqExchange] = "amq.direct",
        [EnvironmentVariable.RabbitMqQueue] = "genie.party.requests",
        [EnvironmentVariable.RabbitMqRoutingKey] = "genie.party.request",
        [EnvironmentVariable.PostgresConnection] = "Host=localhost;Username=genie;Password=genie;Database=genie",
        [EnvironmentVariable.DatabaseChangeHistory] = "false",
        [EnvironmentVariable.EnvironmentId] = "dev",
        [EnvironmentVariable.TenantId] = "tenant",
        [EnvironmentVariable.SubscriptionId] = "subscription",
        [EnvironmentVariable.KafkaBootstrapServers] = "localhost:9092",
        [EnvironmentVariable.KafkaConsumerTopic] = "persistent.primary.dev.topics.party-request",
        [EnvironmentVariable.SchemaRegistryUrl] = "http://localhost:8081",
        [EnvironmentVariable.PulsarServiceUrl] = "http://localhost:6650",
        [EnvironmentVariable.PulsarConsumerTopic] = "party-request",
        [EnvironmentVariable.PulsarProducerTopic] = "event-task-job",
        [EnvironmentVariable.ControlUrl] = "http://localhost:5005",
    };

    public static string Get(EnvironmentVariable variable) =>
        Environment.GetEnvironmentVariable(variable.ToString()) ?? Defaults[variable];
}
