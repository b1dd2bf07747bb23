/*
 * Defines a mediator command that carries a pool of broker connections, a schema builder and a
 * fire-and-forget flag, along with its handler. The handler repeats a loop whose count comes from
 * the payload settings. Each pass borrows one pooled object, builds a batch of generated party
 * records, and hands the object back to the pool.
 */
using Microsoft.Extensions.ObjectPool;
using Chr.Avro.Abstract;
using Genie.Common;
using Genie.Common.Performance;
using Genie.Common.Types;
using Genie.Common.Web;
using Genie.Web.Api.Common;
using Mediator;

namespace Genie.Web.Api.Mediator.Commands;

/// <summary>
/// A command which can be sent through a RabbitMQ pipe.
/// </summary>
/// <remarks>
/// Creates a new <see cref="RabbitMQCommand"/> instance.
/// </remarks> 
/// <param name="GeniePool">A genie pooled container object, whose properties
/// are pooled by Microsoft.Extensions.ObjectPool.</param>
/// <param name="SchemaBuilder">The schema builder used for the messages.</param>
/// <param name="FireAndForget">Should you block waiting for the future to complete?</param>
public record RabbitMQCommand(ObjectPool<RabbitMQPooledObject> GeniePool, SchemaBuilder SchemaBuilder, bool FireAndForget) : IRequest;

/// <summary>
/// A handler for a <see cref="RabbitMQCommand"/>.  This contains all the dependent services
/// for the RabbitMQ event source and command pipeline.
/// </summary>
public class RabbitMQCommandHandler : BaseCommandHandler, IRequestHandler<RabbitMQCommand>
{
	/// <summary>
	/// Asynchronously handles a <see cref="RabbitMQCommand"/> command.
	/// </summary>
	/// <param name="command">The command to be asynchronously processed.</param>
	/// <param name="cancellationToken">Any cancellation requests made externally.</param>
	/// <returns></returns>
	public async ValueTask<Unit> Handle(RabbitMQCommand command, CancellationToken cancellationToken)
	{
		var pool = command.GeniePool;

		// A null pool skips all work, and the command still completes with Unit.
		if (pool is not null)
		{
			for(ulong loop = 0; loop < GenieContext.PayloadSettings.LoopCount; loop++)
			{
				var pooledObject = pool.Get();

				var partys = Party.MakePartyAsPayload();
				// The atomic increment passes the current Party.TotalMade count to Create and raises
				// the static counter, so the first batch gets 0 and the next gets 1 on any thread.
				var payload = Payload<AddPayload>.Create(partys, (uint)GenieContext.PayloadSettings.NumberOfSamples, Interlocked.Increment(ref Party.TotalMade) - 1);
				pool.Return(pooledObject);
			}
		}

		return Unit.Value;
	}
}
