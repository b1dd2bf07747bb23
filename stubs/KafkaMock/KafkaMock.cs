// Stand-in Kafka broker (no Kafka broker can be installed here): starts librdkafka's built-in mock
// cluster and prints its bootstrap address, which KafkaBootstrapServers must then point at.
// "put [invalid]" puts a party request on the consumer topic; "read" prints the jobs produced downstream.
using Confluent.Kafka;
using Genie.Common;
using Genie.Common.Utils;
using Genie.Common.Web;
using Genie.Grpc;
using Google.Protobuf;

namespace Genie.Stubs;

public static class KafkaMock
{
    public const string JobTopic = "persistent.primary.dev.topics.event-task-job";

    /// <summary>
    /// Starts a mock cluster that lives as long as the returned client; its bootstrap address is the second item.
    /// </summary>
    public static (IAdminClient, string) Start()
    {
        var admin = new AdminClientBuilder(new AdminClientConfig(new Dictionary<string, string>
        {
            ["bootstrap.servers"] = "mock", ["test.mock.num.brokers"] = "1"
        })).Build();
        var brokers = admin.GetMetadata(TimeSpan.FromSeconds(10)).Brokers;
        return (admin, string.Join(",", brokers.Select(b => $"{b.Host}:{b.Port}")));
    }

    public static void Main(string[] args)
    {
        var context = new GenieContext("kafka-mock");
        if (args.Length == 0)
        {
            var (cluster, bootstrap) = Start();
            Console.WriteLine($"KafkaBootstrapServers={bootstrap}");
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(cluster);
        }
        else if (args[0] == "put")
        {
            using var producer = new ProducerBuilder<string, byte[]>(context.ProducerConfig).Build();
            var request = args.Contains("invalid") ? new PartyRequest() : MockPartyCreator.GetParty();
            var result = producer.ProduceAsync(context.Consumer.Topic, new Message<string, byte[]> { Key = Guid.NewGuid().ToString(), Value = request.ToByteArray() }).Result;
            Console.WriteLine($"put {request} at {result.TopicPartitionOffset}");
        }
        else
        {
            var config = new ConsumerConfig(context.UConsumerConfig.pc) { GroupId = "reader-" + Guid.NewGuid() };
            using var consumer = new ConsumerBuilder<string, byte[]>(config).Build();
            consumer.Subscribe(JobTopic);
            var serializer = new Chr.Avro.Serialization.BinarySerializer<Genie.Common.Kafka.EventTaskJob>();
            serializer.Initialize(new MemoryStream(GenieEncoding.UTF8.GetBytes(context.Consumer.Schema.Value)));
            while (consumer.Consume(TimeSpan.FromSeconds(10)) is { } message)
                Console.WriteLine(System.Text.Json.JsonSerializer.Serialize(serializer.Deserialize(message.Message.Value)));
        }
    }
}
