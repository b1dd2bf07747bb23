/*
 * Tracks one background job: id, job text, optional exception text, a three-valued status, record
 * time and response, all compared by value as a record.
 */
using System;

#pragma warning disable MA0048

namespace Genie.Common.Types;

public record EventTaskJob
{
    #region Attributes

    public string Id { get; set; }
    public string Job { get; set; }
    public string? Exception { get; set; }
    public EventTaskJobStatus Status { get; set; }
    public DateTime RecordDate { get; set; }
    public BaseResponse Response { get; set; }

    #endregion Attributes
}

public enum EventTaskJobStatus
{
    InProgress,
    Completed,
    Errored
}
