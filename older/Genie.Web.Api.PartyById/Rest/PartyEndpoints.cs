/*
 * Maps POST /party/{id} to send one RabbitMQCommand through the mediator, with FireAndForget
 * false, using the connection pool and schema builder from dependency injection, then returns 200
 * OK.
 */
using System.Net;
using Chr.Avro.Abstract;
using Genie.Web.Api.Common;
using Genie.Web.Api.Mediator.Commands;
using Mediator;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.ObjectPool;

namespace Genie.Web.Api.Rest;

public static class PartyEndpoints
{
	public static void Map(WebApplication app)
	{
		app.MapPost("/party/{id}", async ([FromServices] ObjectPool<RabbitMQPooledObject> geniePool,
			[FromServices] SchemaBuilder schemaBuilder,
			IMediator mediator) =>
		{
			await mediator.Send(new RabbitMQCommand(geniePool, schemaBuilder, false));
			return HttpStatusCode.OK;
		});
	}
}
