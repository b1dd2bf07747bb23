/*
 * Maps a message to a Type; both overloads return null for any input.
 */
using Google.Protobuf;

namespace Genie.Common;

public class GrpcClassMapping
{
    public static Type? GetType(IMessage message)
    {
        return null;
    }
    
    public static Type? GetType(object message)
    {
        return null;
    }
}
