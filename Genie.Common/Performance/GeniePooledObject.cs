/*
 * Holds a counter, a GenieContext and an event channel defaulting to a hyphen-free GUID.
 */
namespace Genie.Common.Performance;

public class GeniePooledObject
{
    public int Counter { get; set; }
    public GenieContext GenieContext { get; set; }
    public string EventChannel { get; set; } = Guid.NewGuid().ToString("N");
}
