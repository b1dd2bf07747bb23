namespace Genie.Common.Settings;

/// <summary>
/// Immutable broker settings. The shown connection code uses only Host, User, Pass and Vhost.
/// </summary>
public class RabbitMQSettings
{
    public RabbitMQSettings(
        string exchange,
        string queue,
        string routingKey,
        string user,
        string pass,
        string vhost,
        string host) 
    {
        Exchange = exchange;
        Queue = queue;
        RoutingKey = routingKey;
        User = user;
        Pass = pass;
        Vhost = vhost;
        Host = host;
    }

    public string Exchange { get; }
    public string Queue { get; }
    public string RoutingKey { get; }
    public string Host { get; }
    public string User { get; }
    public string Pass { get; }
    public string Vhost { get; }
}
