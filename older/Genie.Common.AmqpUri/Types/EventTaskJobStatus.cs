/*
 * Three states for an event task job; InProgress, as value 0, is the enum's default.
 */
namespace Genie.Common.Types;

public enum EventTaskJobStatus
{
    InProgress,

    Completed,

    Errored
}
