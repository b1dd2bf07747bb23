/*
 * Registers an empty shared pump list in the global context, then runs the concurrent RabbitMQ
 * consumer alongside an endless delay loop.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.Json;
using System.Threading.Tasks;
using Genie.Common;
using Genie.Common.Adapters.RabbitMQ;
using Genie.Common.Utils;
using Genie.IngressConsumer.Services;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

CreateConnection();

// The delay loop never finishes, so the process ends only when the consumer task completes or
// faults; awaiting the task that WhenAny returns rethrows that fault.
await await Task.WhenAny(
    Task.Run(async () =>
    {
        while (true)
        {
            await Task.Delay(1000);
        }
    }),
    Task.Run(async () => await RabbitMQService.Start())
);

static void CreateConnection()
{
    GlobalContext.Context.SetVariable(GlobalContext.Context.ContextId, "RabbitMq.Pumps.EventJobs", new List<RabbitMQPump<byte[]>>());
}
