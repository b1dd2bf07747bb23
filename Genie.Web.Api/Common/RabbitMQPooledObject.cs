/*
 * Holds one broker connection with two channels, plus a signal, so they can be reused through an
 * object pool. Configure must be awaited before the connection or channels are used. It opens the
 * connection from the broker URI in the context, then opens both channels on it and consumes the
 * back end's replies from the EventChannel queue on Events. Reset puts the
 * signal back to unsignaled between runs.
 */
using Chr.Avro.Abstract;
using Genie.Common;
using Genie.Common.Performance;
using Genie.Common.Types;
using Genie.Common.Utils;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System.Text;

namespace Genie.Web.Api.Common;

/// <summary>
/// A pooled object for a RabbitMQ pipe.
/// </summary>
public class RabbitMQPooledObject : GeniePooledObject
{
	/// <summary>
	/// An event signaling position.
	/// </summary>
	public AutoResetEvent ReceiveSignal = new AutoResetEvent(true);

	/// <summary>
	/// A connection used to communicate with the RabbitMQ pipe.
	/// </summary>
	public IConnection Connect { get; set; }

	/// <summary>
	/// A channel used to publish messages upstream to the RabbitMQ pipe.
	/// </summary>
	public IChannel Ingress { get; set; }

	/// <summary>
	/// A channel to report generated events downstream to the RabbitMQ
	/// pipe.
	/// </summary>
	public IChannel Events { get; set; }

	/// <summary>
	/// Indicates the current result for the operation at hand.
	/// </summary>
	public EventTaskJob Result { get; set; }

	/// <summary>
	/// Reset all internal objects for a new run.
	/// </summary>
	public void Reset()
	{
		ReceiveSignal.Reset();
	}

	/// <summary>
	/// Configures the connection and channels of this pooled object from the
	/// given context.
	/// </summary>
	/// <param name="schemaBuilder">The schema builder used for the messages.</param>
	/// <param name="genieContext">The context holding the broker settings.</param>
	public async Task Configure(SchemaBuilder schemaBuilder, GenieContext genieContext)
	{
		// The new event starts unsignaled, unlike the field's signaled initial value, so a waiter
		// blocks until Set is called.
		ReceiveSignal = new AutoResetEvent(false);

		GenieContext = genieContext;

		var factory = new ConnectionFactory
		{
			Uri = genieContext.StreamingSettings.BrokerUri,
			AutomaticRecoveryEnabled = true,
		};

		// Both channels are created from this connection, so it must be opened first; automatic
		// recovery lets the client reconnect after a network failure.
		Connect = await factory.CreateConnectionAsync().ConfigureAwait(false);

		Ingress = await Connect.CreateChannelAsync().ConfigureAwait(false);

		Events = await Connect.CreateChannelAsync().ConfigureAwait(false);

		// The back end replies to EventChannel: each reply becomes Result and releases the waiter.
		await Events.QueueDeclareAsync(EventChannel, durable: false, exclusive: true, autoDelete: true).ConfigureAwait(false);
		var replies = new AsyncEventingBasicConsumer(Events);
		replies.ReceivedAsync += (_, reply) =>
		{
			Result = Encoding.UTF8.GetString(reply.Body.Span).Json<EventTaskJob>();
			ReceiveSignal.Set();
			return Task.CompletedTask;
		};
		await Events.BasicConsumeAsync(EventChannel, autoAck: true, replies).ConfigureAwait(false);
	}
}
