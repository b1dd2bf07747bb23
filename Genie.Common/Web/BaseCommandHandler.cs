using Genie.Grpc;

namespace Genie.Common.Web;

public abstract class BaseCommandHandler(GenieContext genieContext)
{
    protected GenieContext Context { get; } = genieContext;
}

/// <summary>
/// Makes a valid party request with a new party id, as a client would send it.
/// </summary>
public static class MockPartyCreator
{
    public static PartyRequest GetParty() => new()
    {
        Request = new BaseRequest { DeviceId = Environment.MachineName, Info = "mock" },
        Party = new Party
        {
            Name = "Mock Party",
            Type = Party.Types.PartyType.Party,
            CosmosBase = new CosmosBase { Identifier = new CosmosIdentifier { Id = Guid.NewGuid().ToString(), PartitionKey = "party" } }
        }
    };
}
