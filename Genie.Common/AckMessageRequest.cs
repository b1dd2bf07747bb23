namespace Genie.Grpc;

public sealed partial class AckMessageRequest
{
    public AckMessageRequest(string subscriptionId, string message) : this()
    {
        SubscriptionId = subscriptionId;
        Message = message;
    }
}
