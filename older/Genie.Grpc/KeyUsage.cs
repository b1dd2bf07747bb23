/*
 * Generated protobuf enum giving a key's purpose; unlike the other enums, its wire names keep
 * mixed case.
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
  /// Types of supported key usages.
  /// </summary>
  public enum KeyUsage {
    /// <summary>
    /// Signing is 0, so an unset usage field reads as Signing.
    /// </summary>
    [pbr::OriginalName("Signing")] Signing = 0,
    [pbr::OriginalName("Agreement")] Agreement = 1,
  }

  #endregion

}
#endregion Designer generated code
