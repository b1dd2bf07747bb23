/*
 * Opens a broker connection from the settings' host, user, password and virtual host, using the
 * async or the blocking connect call as isAsync chooses.
 */
using System.Threading.Tasks;
using RabbitMQ.Client;
using Genie.Common.Settings;

namespace Genie.Common.Adapters.RabbitMQ;

public class RabbitUtils
{
    public static async Task<IConnection> GetConnection(RabbitMQSettings settings, bool isAsync)
    {
        var factory = new ConnectionFactory
        {
            HostName = settings.Host,
            UserName = settings.User,
            Password = settings.Pass,
            VirtualHost = settings.Vhost,
        };

        if (isAsync)
        {
            // This is a process-wide static setting, and it is changed only on the async path.
            System.Net.ServicePointManager.DnsRefreshTimeout = 0;
            return await factory.CreateConnectionAsync();
        }

        return factory.CreateConnection();
    }
}
