namespace Genie.Common.Types;

/// <summary>
/// The target of a job: the gateway identity that a job is stored and looked up by, and its tenant.
/// </summary>
public record EventTask
{
    public string GatewayIdentity { get; set; }
    public string TenantId { get; set; }
}
