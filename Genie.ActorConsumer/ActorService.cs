/*
 * Joins the actor cluster: it builds a context, registers it with Clusters, creates an ActorSystem
 * and starts that system as a cluster member with the context's ClusterConfig, returning once the
 * member has started.
 */
using System;
using System.Threading.Tasks;
using Proto;
using Genie.Common;

namespace Genie.ActorConsumer
{
    public partial class ActorService
    {
        public static async Task Main(string[] args)
        {
            var context = GetContext();
            var consoleColor = Console.ForegroundColor;
            Console.WriteLine($"{consoleColor}send: grpc.channel Reachable");

            Clusters.Add(context);

            var system = new ActorSystem();

            var cluster = ClusterProvider.Create();
            await system.Cluster().StartMemberAsync(context.ClusterConfig);
        }
    }
}
