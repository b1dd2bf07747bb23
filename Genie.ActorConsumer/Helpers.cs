using Confluent.Kafka;
using Genie.Common.Utils;
using Microsoft.Extensions.Logging;
using Microsoft.FSharp.Core;

namespace Genie.ActorConsumer;

public static class Types
{
    /// <summary>
    /// What a consumer records of a request it has handled: its key and the offset it came from.
    /// </summary>
    public record BaseRequest(string Key, FSharpOption<TopicPartitionOffset> Offset, bool Replayed, bool Failed, DateTime Started, DateTime Finished);
}

public static class LoggingHelper
{
    public static ILoggerFactory getLoggerFactory() => LoggerFactory.Create(builder => builder.AddConsole());

    public static ILogger getLogger<T>(ILoggerFactory factory) => factory.CreateLogger<T>();
}

public static class AkkaHelper
{
    public static string BytesToHex(byte[] bytes) => Convert.ToHexString(bytes);
}

public static class Populate
{
    /// <summary>
    /// Puts every setting, given or default, into the process environment and returns them.
    /// </summary>
    public static Dictionary<EnvironmentVariable, string> PopulateAll()
    {
        var settings = Enum.GetValues<EnvironmentVariable>().ToDictionary(v => v, GenieEnvironment.Get);
        foreach (var (variable, value) in settings)
            Environment.SetEnvironmentVariable(variable.ToString(), value);
        return settings;
    }
}
