// Stand-in Pulsar broker (no Pulsar broker can be had here): keeps each topic's messages in memory
// and hands every subscription the messages it has not had yet, over HTTP at the service URL that
// the Pulsar.Client replacement in stubs/Pulsar.Client calls. A consumer that subscribes again gets
// the messages its subscription has not acknowledged once more.
// "put TOPIC [invalid]" puts a party request on a topic; "read TOPIC" prints the jobs a topic holds.
using Genie.Common;
using Genie.Common.Utils;
using Genie.Common.Web;
using Genie.Grpc;
using Google.Protobuf;

namespace Genie.Stubs;

public static class PulsarBroker
{
    private record Entry(byte[] Data, string Key);

    public static WebApplication Build(string url)
    {
        var topics = new Dictionary<string, List<Entry>>();
        var cursors = new Dictionary<(string, string), int>();
        var acks = new Dictionary<(string, string), HashSet<int>>();
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        var app = builder.Build();
        app.MapPost("topics/{topic}/messages", async (string topic, HttpRequest request) =>
        {
            var data = new MemoryStream();
            await request.Body.CopyToAsync(data);
            lock (topics)
            {
                var messages = topics.TryGetValue(topic, out var list) ? list : topics[topic] = [];
                messages.Add(new Entry(data.ToArray(), request.Headers["Message-Key"].ToString()));
                return (messages.Count - 1).ToString();
            }
        });
        app.MapPost("topics/{topic}/subscriptions/{subscription}", (string topic, string subscription) =>
        {
            // Next skips what is acknowledged, so starting over hands out the rest again.
            lock (topics)
            {
                acks.TryAdd((topic, subscription), []);
                cursors[(topic, subscription)] = 0;
            }
        });
        app.MapPost("topics/{topic}/subscriptions/{subscription}/acks/{index:int}", (string topic, string subscription, int index) =>
        {
            lock (topics) acks[(topic, subscription)].Add(index);
        });
        app.MapPost("topics/{topic}/subscriptions/{subscription}/next", (string topic, string subscription, HttpResponse response) =>
        {
            lock (topics)
            {
                var index = cursors.GetValueOrDefault((topic, subscription));
                while (acks.TryGetValue((topic, subscription), out var acked) && acked.Contains(index)) index++;
                if (!topics.TryGetValue(topic, out var messages) || index >= messages.Count)
                    return Results.NoContent();
                cursors[(topic, subscription)] = index + 1;
                response.Headers["Message-Key"] = messages[index].Key;
                response.Headers["Message-Index"] = index.ToString();
                return Results.Bytes(messages[index].Data);
            }
        });
        return app;
    }

    public static async Task Main(string[] args)
    {
        var url = GenieEnvironment.Get(EnvironmentVariable.PulsarServiceUrl);
        if (args.Length == 0)
        {
            await Build(url).RunAsync();
            return;
        }
        using var http = new HttpClient { BaseAddress = new Uri(url.TrimEnd('/') + "/") };
        if (args[0] == "put")
        {
            var request = args.Contains("invalid") ? new PartyRequest() : MockPartyCreator.GetParty();
            var content = new ByteArrayContent(request.ToByteArray());
            content.Headers.Add("Message-Key", "");
            var response = await http.PostAsync($"topics/{Uri.EscapeDataString(args[1])}/messages", content);
            Console.WriteLine($"put {request} as {await response.Content.ReadAsStringAsync()}");
            return;
        }
        var serializer = new Chr.Avro.Serialization.BinarySerializer<Genie.Common.Kafka.EventTaskJob>();
        serializer.Initialize(new MemoryStream(GenieEncoding.UTF8.GetBytes(new GenieContext("reader").ConsumerPulsarSchemaAvro.Value)));
        var reader = $"topics/{Uri.EscapeDataString(args[1])}/subscriptions/reader-{Guid.NewGuid():N}/next";
        while (true)
        {
            var response = await http.PostAsync(reader, null);
            if (response.StatusCode != System.Net.HttpStatusCode.OK) break;
            Console.WriteLine(System.Text.Json.JsonSerializer.Serialize(serializer.Deserialize(await response.Content.ReadAsByteArrayAsync())));
        }
    }
}
