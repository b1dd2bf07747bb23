/*
 * Carries the connection pool and schema builder from the endpoint to its handler, plus a
 * publish-mode flag.
 */
using Genie.Common.Performance;
using Genie.Common.Types;
using Genie.Common.Web;
using Genie.Web.Api.Common;

namespace Genie.Web.Api.Mediator.Commands;

using Chr.Avro.Abstract;
using global::Mediator;
using Microsoft.Extensions.ObjectPool;

public record RabbitMQCommand : IRequest
{
    public ObjectPool<RabbitMQPooledObject> GeniePool { get; init; } = null!;
    public SchemaBuilder SchemaBuilder { get; init; } = null!;
    /// <summary>
    /// Passed unchanged to Publish; true unless set.
    /// </summary>
    public bool FireAndForget { get; init; } = true;
}
