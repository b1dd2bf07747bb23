using System.Diagnostics;
using System.Text;
using System.Text.Json;
using Chr.Avro.Abstract;
using Confluent.SchemaRegistry;

namespace Genie.Common.Utils;

public static class DateTimeExtension
{
    public static DateTime Now() => DateTime.UtcNow;
}

public static class GenieEncoding
{
    public static readonly Encoding UTF8 = new UTF8Encoding(false);
}

/// <summary>
/// The jobs queue, its exchange and the header names that every job message carries.
/// </summary>
public static class QueueStatic
{
    public const string Jobs = "genie.event_task_jobs";
    public const string Exchange = "genie.jobs";
    public const string ContentType = "content-type";
    public const string JobTargetGatewayId = "job-target-gateway-id";
}

public record ContentType(string Type)
{
    public static readonly ContentType JsonUtf8 = new("application/json; charset=utf-8");
    public static readonly ContentType AvroBinary = new("avro/binary");
}

public static class JsonExtension
{
    public static T? Json<T>(this string json) => JsonSerializer.Deserialize<T>(json);
}

/// <summary>
/// Counts the timed database calls and writes each with its duration to the console.
/// </summary>
public class CounterConsoleLogger
{
    private int count;

    public async Task<T> Time<T>(string operation, Func<Task<T>> work)
    {
        var watch = Stopwatch.StartNew();
        var result = await work();
        Console.WriteLine($"[{Interlocked.Increment(ref count)}] {operation}: {watch.ElapsedMilliseconds} ms");
        return result;
    }
}

public static class AvroSupport
{
    public static SchemaRegistryConfig GetSchemaRegistryConfig() =>
        new() { Url = GenieEnvironment.Get(EnvironmentVariable.SchemaRegistryUrl) };

    public static SchemaBuilder GetSchemaBuilder() => new();
}
