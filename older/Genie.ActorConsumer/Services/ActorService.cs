/*
 * Entry point whose Main ignores its arguments and, awaiting nothing, returns an already completed
 * task when called.
 */
using System.Text.Json;
using Confluent.Kafka;
using Genie.Common;
using Genie.Common.Types;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Console;
using Proto;
using Proto.Remote;
using Proto.Remote.GrpcCore;

namespace Genie.ActorConsumer.Services;

public class ActorService
{
    public static async Task Main(string[] args)
    {
        
    }
}
