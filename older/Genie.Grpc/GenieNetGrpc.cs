/*
 * Declares protobuf enums for key usage, identity provider and key type, with missing-doc,
 * obsolete and CLS-compliance warnings silenced; each OriginalName attribute keeps the name from
 * the proto definition for Protobuf reflection and JSON formatting.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Genie.Grpc {
    #region Enums
    /// <summary>
    /// The explicit numbers are the values written on the wire, so changing or reusing one breaks
    /// reading of data already encoded with these enums.
    /// </summary>
    public enum KeyUsage {
        [pbr::OriginalName("Signing")] Signing = 0,
        [pbr::OriginalName("Agreement")] Agreement = 1,
    }

    public enum IdentityProvider {
        [pbr::OriginalName("GOOGLE")] Google = 0,
        [pbr::OriginalName("FACEBOOK")] Facebook = 1,
        [pbr::OriginalName("MICROSOFT")] Microsoft = 2,
        [pbr::OriginalName("LINKEDIN")] Linkedin = 3,
        [pbr::OriginalName("TWITTER")] Twitter = 4,
        [pbr::OriginalName("INSTAGRAM")] Instagram = 5,
        [pbr::OriginalName("SNAPCHAT")] Snapchat = 6,
        [pbr::OriginalName("APPLE")] Apple = 7,
    }

    public enum KeyType {
        [pbr::OriginalName("X_25519")] X25519 = 0,
        [pbr::OriginalName("ED_25519")] Ed25519 = 1,
        [pbr::OriginalName("RSA")] Rsa = 2,
        [pbr::OriginalName("SECP_256K1")] Secp256K1 = 3,
        [pbr::OriginalName("SECP_521R1_SIGNING")] Secp521R1Signing = 4,
        [pbr::OriginalName("SECP_521R1_AGREEMENT")] Secp521R1Agreement = 5,
    }

    #endregion
}

#endregion Designer generated code
