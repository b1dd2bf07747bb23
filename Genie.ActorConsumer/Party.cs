using Genie.Common.Types;
using Genie.Grpc;

namespace Genie.ActorConsumer;

/// <summary>
/// The rules that turn a party request into an event task job.
/// </summary>
public static class Party
{
    /// <summary>
    /// The party's own id, else the id the signed party carries, else empty.
    /// </summary>
    public static string GetPartyId(PartyRequest request) =>
        request.Party?.CosmosBase?.Identifier?.Id is { Length: > 0 } id ? id : request.SignedParty?.PartyId ?? "";

    /// <summary>
    /// A request is valid when it names a party and that party has an id.
    /// </summary>
    public static bool IsValid(PartyRequest request) =>
        !string.IsNullOrWhiteSpace(request.Party?.Name) && GetPartyId(request) != "";

    /// <summary>
    /// A new job for the tenant, stored and looked up by its id as its gateway identity.
    /// </summary>
    public static Genie.Common.Kafka.EventTaskJob MakeEventTaskJob(string tenantId, string jobId, DateTime recordDate) => new()
    {
        Id = jobId,
        Job = nameof(PartyRequest),
        Status = EventTaskJobStatus.InProgress,
        RecordDate = recordDate,
        Task = new EventTask { GatewayIdentity = jobId, TenantId = tenantId }
    };
}
