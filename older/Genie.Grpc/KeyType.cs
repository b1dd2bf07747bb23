/*
 * Generated protobuf enum of supported key types. Each member carries its uppercase wire name and
 * a fixed integer value, and X25519 is the default at 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Genie.Grpc {

  #region Enums
  /// <summary>
  /// Types of supported keys.
  /// </summary>
  public enum KeyType {
    [pbr::OriginalName("X_25519")] X25519 = 0,
    [pbr::OriginalName("ED_25519")] Ed25519 = 1,
    [pbr::OriginalName("RSA")] Rsa = 2,
    [pbr::OriginalName("SECP_256K1")] Secp256K1 = 3,
    /// <summary>
    /// The secp521r1 curve appears twice, split by signing and agreement use, while each other key
    /// type has a single entry.
    /// </summary>
    [pbr::OriginalName("SECP_521R1_SIGNING")] Secp521R1Signing = 4,
    [pbr::OriginalName("SECP_521R1_AGREEMENT")] Secp521R1Agreement = 5,
  }

  #endregion

}

#endregion Designer generated code
