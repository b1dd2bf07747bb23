/*
 * Generated protobuf enum of supported identity providers. OriginalName attributes map each member
 * to its uppercase wire name, and each member also has a fixed integer value.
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
  /// Types of supported identity provider.
  /// </summary>
  public enum IdentityProvider {
    /// <summary>
    /// In proto3, an unset enum field reads as 0, so a missing provider appears as Google.
    /// </summary>
    [pbr::OriginalName("GOOGLE")] Google = 0,
    [pbr::OriginalName("FACEBOOK")] Facebook = 1,
    [pbr::OriginalName("MICROSOFT")] Microsoft = 2,
    [pbr::OriginalName("LINKEDIN")] Linkedin = 3,
    [pbr::OriginalName("TWITTER")] Twitter = 4,
    [pbr::OriginalName("INSTAGRAM")] Instagram = 5,
    [pbr::OriginalName("SNAPCHAT")] Snapchat = 6,
    [pbr::OriginalName("APPLE")] Apple = 7,
  }

  #endregion

}

#endregion Designer generated code
