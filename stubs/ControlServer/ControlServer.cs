// Stand-in for the control gRPC service (another server, not part of this project): answers
// AckMessage with an id it assigns and a reason naming what it acknowledged.
using Genie.Common.Utils;
using Genie.Grpc;
using Grpc.Core;
using Microsoft.AspNetCore.Server.Kestrel.Core;

namespace Genie.Stubs;

public class ControlServer : Control.ControlBase
{
    private static long lastId;

    public override Task<AckMessageReply> AckMessage(AckMessageRequest request, ServerCallContext context) =>
        Task.FromResult(new AckMessageReply
        {
            Id = Interlocked.Increment(ref lastId).ToString(),
            Reason = $"acknowledged {request.Message.Length / 2} bytes for {request.SubscriptionId}"
        });

    public static WebApplication Build(string url)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url).ConfigureKestrel(k => k.ConfigureEndpointDefaults(e => e.Protocols = HttpProtocols.Http2));
        builder.Services.AddGrpc();
        var app = builder.Build();
        app.MapGrpcService<ControlServer>();
        return app;
    }

    public static void Main() => Build(GenieEnvironment.Get(EnvironmentVariable.ControlUrl)).Run();
}
