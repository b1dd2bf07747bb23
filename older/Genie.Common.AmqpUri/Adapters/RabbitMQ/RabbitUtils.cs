/*
 * Builds a RabbitMQ connection from settings. The "amqp" protocol uses host, port and virtual
 * host, while any other value uses the settings' AMQP URI with TLS 1.2, a five-day continuation
 * timeout and a unique client name.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Genie.Common.Settings;
using RabbitMQ.Client;

namespace Genie.Common.Adapters.RabbitMQ;

public class RabbitUtils
{
    public static async Task<IConnection> GetConnection(RabbitMQSettings settings, bool isAsync)
    {
        IConnectionFactory connectionFactory;
        IConnection connection;
        if (settings.Protocol == "amqp")
        {
            connectionFactory = new ConnectionFactory
            {
                HostName = settings.Endpoint,
                Port = settings.Port,
                VirtualHost = settings.VHost
            };
        }
        else
        {
            connectionFactory = new ConnectionFactory
            {
                AmqpUriSslProtocols = System.Security.Authentication.SslProtocols.Tls12,
                Uri = new Uri(settings.GetAmqpUri()),
                ContinuationTimeout = new TimeSpan(5, 0, 0, 0),
                ClientProvidedName = "Genie-Worker-" + Guid.NewGuid()
            };
           
        }
        // Both branches call the async factory method; when isAsync is false, the calling thread
        // blocks until the connection opens.
        if (isAsync)
            connection = await connectionFactory.CreateConnectionAsync();
        else
            connection = connectionFactory.CreateConnectionAsync().GetAwaiter().GetResult();
        return connection;
    }
}
