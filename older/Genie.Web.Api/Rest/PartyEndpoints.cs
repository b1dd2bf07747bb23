/*
 * Maps a POST /party route that hands the injected connection pool and schema builder to the
 * mediator as one command.
 */
using Genie.Common.Performance;
using Genie.Common.Web;
using Genie.Mediator;
using Genie.Web.Api.Common;
using Genie.Web.Api.Mediator.Commands;

namespace Genie.Web.Api.Rest;

using Chr.Avro.Abstract;
using Microsoft.Extensions.ObjectPool;

public static class PartyEndpoints
{
    public static void Map(WebApplication app)
    {
        app.MapPost("/party", async (ObjectPool<RabbitMQPooledObject> geniePool, SchemaBuilder schemaBuilder, global::Mediator.IMediator mediator) =>
        {
            // Awaited, so OK is returned only after the handler has finished its publish and wait.
            await mediator.Send(new RabbitMQCommand
            {
                GeniePool = geniePool,
                SchemaBuilder = schemaBuilder
            });
            return System.Net.HttpStatusCode.OK;
        });
    }
}
