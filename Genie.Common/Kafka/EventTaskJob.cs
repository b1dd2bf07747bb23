using Genie.Common.Types;

namespace Genie.Common.Kafka;

/// <summary>
/// The Avro form of an event task job that the consumers produce downstream; the same fields as
/// Genie.Common.Types.EventTaskJob without the protobuf response. Avro/EventTaskJob.avsc is its schema.
/// </summary>
public record EventTaskJob
{
    public string Id { get; set; }
    public string Job { get; set; }
    public string? Exception { get; set; }
    public EventTaskJobStatus Status { get; set; }
    public DateTime RecordDate { get; set; }
    public EventTask Task { get; set; }
}
