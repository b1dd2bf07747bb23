/*
 * Prints a start stamp, runs Populate.PopulateAll and allows unencrypted HTTP/2 for gRPC on
 * platforms other than Windows. It then starts the Kafka service and both Pulsar services on the
 * thread pool and waits for all three to finish.
 */
using System;
using System.Threading.Tasks;
using Genie.ActorConsumer;

Console.WriteLine($"{Console.ForegroundColor} [Main] {DateTime.UtcNow}");

var populate = Populate.PopulateAll();

// https://grpc.io/blog/grpc-on-http2/#runtime-pluggable-pipeline-hpack
if (Environment.OSVersion.Platform != PlatformID.Win32NT)
    AppContext.SetSwitch("System.Net.Http.SocketsHttpHandler.Http2UnencryptedSupport", true);

Console.WriteLine($"{Console.ForegroundColor} [Main] {DateTime.UtcNow}");

var tasks = new[]
{
    Task.Run(async () => await KafkaService.Main(args)),
    Task.Run(async () => await PulsarService.Main(args)),
    Task.Run(async () => await ApachePulsarService.Main(args)),
};

await Task.WhenAll(tasks);
