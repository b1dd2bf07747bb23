using Genie.Common.Settings;
using RabbitMQ.Client;

namespace Genie.Common.Adapters.RabbitMQ;

public class RabbitUtils
{
    /// <summary>
    /// isAsync does not change the connection that is built.
    /// </summary>
    public static async Task<IConnection> GetConnection(RabbitMQSettings settings, bool isAsync)
    {
        // User name and password are escaped so reserved characters stay valid in the URI; null
        // becomes empty, and so is Vhost, which an empty path leaves at the default. The port is always 5672.
        var factory = new ConnectionFactory { Uri = new Uri($"amqp://{Uri.EscapeDataString(settings.User ?? string.Empty)}:{Uri.EscapeDataString(settings.Pass ?? string.Empty)}@{settings.Host}:5672/{Uri.EscapeDataString(settings.Vhost ?? string.Empty)}") };
        return await factory.CreateConnectionAsync();
    }
}
