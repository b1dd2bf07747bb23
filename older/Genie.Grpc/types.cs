/*
 * Declares protobuf enums for key usage, key algorithm and sign-in provider; each member's
 * OriginalName gives its schema name and its number gives its wire value.
 */
using Google.Protobuf.Reflection;

#pragma warning disable MA0048

namespace Genie.Grpc;

public enum KeyUsage
{
    /// <summary>
    /// As the zero value, Signing is what an unset KeyUsage field reads as; likewise, X25519 and
    /// Google are the defaults for the other two enums.
    /// </summary>
    [OriginalName("Signing")]
    Signing = 0,
    [OriginalName("Agreement")]
    Agreement = 1,
}

public enum KeyType
{
    [OriginalName("X_25519")]
    X25519 = 0,
    [OriginalName("ED_25519")]
    Ed25519 = 1,
    [OriginalName("RSA")]
    Rsa = 2,
    [OriginalName("SECP_256K1")]
    Secp256K1 = 3,
    [OriginalName("SECP_521R1_SIGNING")]
    Secp521R1Signing = 4,
    [OriginalName("SECP_521R1_AGREEMENT")]
    Secp521R1Agreement = 5,
}

public enum IdentityProvider
{
    [OriginalName("GOOGLE")]
    Google = 0,
    [OriginalName("FACEBOOK")]
    Facebook = 1,
    [OriginalName("MICROSOFT")]
    Microsoft = 2,
    [OriginalName("LINKEDIN")]
    Linkedin = 3,
    [OriginalName("TWITTER")]
    Twitter = 4,
    [OriginalName("INSTAGRAM")]
    Instagram = 5,
    [OriginalName("SNAPCHAT")]
    Snapchat = 6,
    [OriginalName("APPLE")]
    Apple = 7,
}
