/*
 * Maps GET "rabbit" to send a RabbitMQCommand that waits for a reply, returning 200 only when the
 * mediator call completes; a timeout or actor error surfaces as a thrown exception.
 */
using System.Net;
using Chr.Avro.Abstract;
using Genie.Web.Api.Common;
using Genie.Web.Api.Mediator.Commands;
using Mediator;
using Microsoft.Extensions.ObjectPool;

namespace Genie.Web.Api.Rest;

public static class PartyEndpoints
{
    public static void Map(WebApplication app)
    {
        app.MapGet("rabbit",
            async (ObjectPool<RabbitMQPooledObject> geniePool, SchemaBuilder schemaBuilder,
                IMediator mediator) =>
            {
                var cmd = new RabbitMQCommand(geniePool, schemaBuilder, false);
                var result = await mediator.Send(cmd);
                return HttpStatusCode.OK;
            });
    }
}
