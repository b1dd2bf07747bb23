// Replacement for the Pulsar.Client library (not served here): only the members this project
// calls. It talks HTTP to the stand-in broker in stubs/PulsarBroker at the service URL and encodes
// Avro values with the Chr.Avro replacement, which hands them on to Apache.Avro.
using Chr.Avro.Serialization;
using Pulsar.Client.Common;

namespace Pulsar.Client.Common
{
    public class AvroSchema<T>(string schemaJson)
    {
        private readonly Action<T, Chr.Avro.Serialization.BinaryWriter> serialize =
            new BinarySerializerBuilder().BuildDelegate<T>(Avro.Schema.Parse(schemaJson));

        public byte[] Encode(T value)
        {
            var stream = new MemoryStream();
            serialize(value, new Chr.Avro.Serialization.BinaryWriter(stream));
            return stream.ToArray();
        }
    }

    public record Message(byte[] Data, byte[] Key, MessageId MessageId);

    public record MessageId(string Topic, long Index)
    {
        public override string ToString() => $"{Topic}:{Index}";
    }

    public record MessageBuilder<T>(T Value, byte[] KeyBytes);
}

namespace Pulsar.Client.Api
{
    public class PulsarClientBuilder
    {
        private string serviceUrl = "";

        public PulsarClientBuilder ServiceUrl(string url)
        {
            serviceUrl = url;
            return this;
        }

        public Task<PulsarClient> BuildAsync() =>
            Task.FromResult(new PulsarClient(new HttpClient { BaseAddress = new Uri(serviceUrl.TrimEnd('/') + "/") }));
    }

    public class PulsarClient(HttpClient http)
    {
        public ConsumerBuilder NewConsumer() => new(http);

        public ProducerBuilder<T> NewProducer<T>(AvroSchema<T> schema) => new(http, schema);
    }

    public class ConsumerBuilder(HttpClient http)
    {
        private string topic = "", subscription = "";

        public ConsumerBuilder Topic(string name) { topic = name; return this; }

        public ConsumerBuilder SubscriptionName(string name) { subscription = name; return this; }

        public async Task<Consumer> SubscribeAsync()
        {
            using var response = await http.PostAsync($"topics/{Uri.EscapeDataString(topic)}/subscriptions/{Uri.EscapeDataString(subscription)}", null);
            response.EnsureSuccessStatusCode();
            return new Consumer(http, topic, subscription);
        }
    }

    /// <summary>
    /// Takes the subscription's next message from the broker, polling until one is there.
    /// </summary>
    public class Consumer(HttpClient http, string topic, string subscription)
    {
        public async Task<Message> ReceiveAsync(CancellationToken token = default)
        {
            var path = $"topics/{Uri.EscapeDataString(topic)}/subscriptions/{Uri.EscapeDataString(subscription)}/next";
            while (true)
            {
                using var response = await http.PostAsync(path, null, token);
                response.EnsureSuccessStatusCode();
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    return new Message(await response.Content.ReadAsByteArrayAsync(token),
                        Convert.FromBase64String(response.Headers.GetValues("Message-Key").Single()),
                        new MessageId(topic, long.Parse(response.Headers.GetValues("Message-Index").Single())));
                await Task.Delay(10, token);
            }
        }

        public async Task AcknowledgeAsync(MessageId messageId)
        {
            using var response = await http.PostAsync($"topics/{Uri.EscapeDataString(topic)}/subscriptions/{Uri.EscapeDataString(subscription)}/acks/{messageId.Index}", null);
            response.EnsureSuccessStatusCode();
        }
    }

    public class ProducerBuilder<T>(HttpClient http, AvroSchema<T> schema)
    {
        private string topic = "", name = "";

        public ProducerBuilder<T> Topic(string value) { topic = value; return this; }

        public ProducerBuilder<T> ProducerName(string value) { name = value; return this; }

        /// <summary>
        /// Only builds the object: nothing reaches the broker until SendAsync, and an unset topic
        /// is not checked. Pulsar.Client's CreateAsync, by contrast, rejects a builder with no
        /// topic and registers the producer with the broker.
        /// </summary>
        public Task<Producer<T>> CreateAsync() => Task.FromResult(new Producer<T>(http, schema, topic, name));
    }

    public class Producer<T>(HttpClient http, AvroSchema<T> schema, string topic, string name)
    {
        public MessageBuilder<T> NewMessage(T value, byte[]? keyBytes = null) => new(value, keyBytes ?? []);

        public async Task<MessageId> SendAsync(MessageBuilder<T> message)
        {
            var content = new ByteArrayContent(schema.Encode(message.Value));
            content.Headers.Add("Message-Key", Convert.ToBase64String(message.KeyBytes));
            content.Headers.Add("Producer-Name", name);
            using var response = await http.PostAsync($"topics/{Uri.EscapeDataString(topic)}/messages", content);
            response.EnsureSuccessStatusCode();
            return new MessageId(topic, long.Parse(await response.Content.ReadAsStringAsync()));
        }
    }
}
