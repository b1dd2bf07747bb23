/*
 * Holds broker settings, of which GetConnection reads only host, user, pass and vhost; the private
 * setters block assignment from outside this class.
 */
using System.Collections.Generic;

#pragma warning disable MA0048
namespace Genie.Common.Settings;

public class RabbitMQSettings
{
    public string Exchange { get; private set; }
    public string Queue { get; private set; }
    public string RoutingKey { get; private set; }
    public string Host { get; private set; }
    public string User { get; private set; }
    public string Pass { get; private set; }
    public string Vhost { get; private set; }
}
