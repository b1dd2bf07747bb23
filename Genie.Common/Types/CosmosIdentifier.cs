/*
 * Record pairing a string id with its partition key, compared by value.
 */
#nullable disable

namespace Genie.Common.Types;


public record CosmosIdentifier
{
    public string Id { get; set; }
    public string PartitionKey { get; set; }
}
