/*
 * Mutable pool item holding an event channel name and a counter.
 */
namespace Genie.Common.Performance;

public class GeniePooledObject
{
    public string EventChannel { get; set; }
    public int Counter { get; set; }
}
