/*
 * Records one job's identifier, name, status, timestamp, optional response, error text and task,
 * with an enum for in-progress, completed and errored states.
 */
using Genie.Grpc;

namespace Genie.Common.Types;

public enum EventTaskJobStatus
{
    InProgress,
    Completed,
    Errored
}

public record EventTaskJob
{
    /// <summary>
    /// Every property stays at its default, so Status starts at InProgress, the enum's zero value.
    /// </summary>
    public EventTaskJob() { }

    public EventTaskJob(
        string id,
        string job,
        EventTaskJobStatus status,
        DateTime recordDate,
        BaseResponse? response = null,
        string? ex = null)
    {
        Id = id;
        Job = job;
        Status = status;
        RecordDate = recordDate;
        Response = response;
        Exception = ex;
    }
    
    public string Id { get; set; }
    public string Job { get; set; }
    public string Exception { get; set; }
    public EventTaskJobStatus Status { get; set; }
    public DateTime RecordDate { get; set; }
    public BaseResponse? Response { get; set; }
    /// <summary>
    /// Neither constructor sets Task, so it stays null until assigned.
    /// </summary>
    public EventTask? Task { get; set; }
}
