/*
 * Holds six Protocol Buffers message classes that read and write the binary wire format: a
 * response that wraps two nested records, a named zone around a coordinate, a contact identity
 * tagged with a communication type, a weekly schedule of day flags plus a begin and end timestamp,
 * a circle given by centroid and radius, and a location that gathers schedules, assessments,
 * attributes and an optional circle shape. Each class works the same way. CalculateSize adds up
 * tag and payload bytes, and InternalWriteTo emits fields in ascending field-number order. The two
 * MergeFrom parsers read tags until the input ends. A field holding its default value is never
 * written, so after a round trip it cannot be told apart from an unset one, and tags a class does
 * not recognise are skipped and lost.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Genie.Grpc {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CosmosBaseResponse : pb::IMessage<CosmosBaseResponse>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared, stateless parser per class; its factory hands out an empty instance that the parse
  /// then fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<CosmosBaseResponse> _parser = new pb::MessageParser<CosmosBaseResponse>(() => new CosmosBaseResponse());
  public static pb::MessageParser<CosmosBaseResponse> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index is the message's position in the shared file descriptor, 0 here and 1 to 5 for the
    // classes below, so it must match the declaration order in that descriptor or reflection and
    // JSON formatting will describe the wrong message.
    get { return global::Genie.Grpc.Genie_CommonReflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CosmosBaseResponse Clone() {
    return new CosmosBaseResponse(this);
  }

  /// <summary>
  /// Field numbers are fixed by the wire format: changing one breaks compatibility with data
  /// already written and with peers still using the old number.
  /// </summary>
  public const int ResponseFieldNumber = 1;
  private global::Genie.Grpc.BaseResponse response_;
  public global::Genie.Grpc.BaseResponse Response {
    get { return response_; }
    set {
      response_ = value;
    }
  }

  public const int CosmosBaseFieldNumber = 2;
  private global::Genie.Grpc.CosmosBase cosmosBase_;
  public global::Genie.Grpc.CosmosBase CosmosBase {
    get { return cosmosBase_; }
    set {
      cosmosBase_ = value;
    }
  }

  /// <summary>
  /// The `as` cast turns an object of any other type into null, which the typed overload then
  /// reports as unequal.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as CosmosBaseResponse);
  }

  public bool Equals(CosmosBaseResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and a null against a set value as unequal, then
    // defers to the nested message's own field-by-field Equals.
    if (!object.Equals(Response, other.Response)) return false;
    if (!object.Equals(CosmosBase, other.CosmosBase)) return false;
    return true;
  }

  public override int GetHashCode() {
    // XORs the hashes of set fields only, so two equal messages always hash alike, and an instance
    // with no fields set hashes to 1.
    int hash = 1;
    if (response_ != null) hash ^= Response.GetHashCode();
    if (cosmosBase_ != null) hash ^= CosmosBase.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage writes no length prefix of its own and sends the work to InternalWriteTo
    // through the buffer-based writer.
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (response_ != null) {
      // A tag is the field number shifted left three bits, ORed with the wire type: field 1 with
      // length-delimited type 2 gives (1 << 3) | 2 = 10, and field 2 gives 18.
      output.WriteRawTag(10);
      output.WriteMessage(Response);
    }
    if (cosmosBase_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(CosmosBase);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (response_ != null) {
      // The leading 1 is the tag byte, because every field number here is below 16 and fits in one
      // varint byte. ComputeMessageSize already counts the length prefix along with the nested
      // payload.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Response);
    }
    if (cosmosBase_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CosmosBase);
    }
    return size;
  }

  public void MergeFrom(CosmosBaseResponse other) {
    if (other == null) {
      return;
    }
    // A nested message present in the source is merged into the existing one field by field
    // instead of replacing it; when this side is still null, an empty instance is created first so
    // the merge has a target.
    if (other.response_ != null) {
      if (response_ == null) {
        Response = new global::Genie.Grpc.BaseResponse();
      }
      Response.MergeFrom(other.Response);
    }
    if (other.cosmosBase_ != null) {
      if (cosmosBase_ == null) {
        CosmosBase = new global::Genie.Grpc.CosmosBase();
      }
      CosmosBase.MergeFrom(other.CosmosBase);
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which is the only way out of the loop; a
    // malformed tag makes the stream throw instead.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A tag matching no known field is read past and thrown away, so re-serialising this
          // message drops any field it does not list.
          input.SkipLastField();
          break;
        case 10: {
          // Reusing the existing instance means a field that appears twice on the wire is merged,
          // as the format requires, rather than keeping only the last copy.
          if (response_ == null) {
            Response = new global::Genie.Grpc.BaseResponse();
          }
          input.ReadMessage(Response);
          break;
        }
        case 18: {
          if (cosmosBase_ == null) {
            CosmosBase = new global::Genie.Grpc.CosmosBase();
          }
          input.ReadMessage(CosmosBase);
          break;
        }
      }
    }
  }

  /// <summary>
  /// Same decoding as the stream overload but over the span-based ParseContext. Both switch
  /// statements must list the same tags, or the two parse paths will disagree.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (response_ == null) {
            Response = new global::Genie.Grpc.BaseResponse();
          }
          input.ReadMessage(Response);
          break;
        }
        case 18: {
          if (cosmosBase_ == null) {
            CosmosBase = new global::Genie.Grpc.CosmosBase();
          }
          input.ReadMessage(CosmosBase);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Zone : pb::IMessage<Zone>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<Zone> _parser = new pb::MessageParser<Zone>(() => new Zone());
  public static pb::MessageParser<Zone> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Genie.Grpc.Genie_CommonReflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Zone Clone() {
    return new Zone(this);
  }

  /// <summary>
  /// The coordinate is a nested message that stays null until it is assigned or parsed, and null is
  /// what keeps it off the wire.
  /// </summary>
  public const int CoordinateFieldNumber = 1;
  private global::Genie.Grpc.Coordinate coordinate_;
  public global::Genie.Grpc.Coordinate Coordinate {
    get { return coordinate_; }
    set {
      coordinate_ = value;
    }
  }

  /// <summary>
  /// Written as a plain int32 varint, so a negative radius costs ten bytes on the wire. Zero is the
  /// default and is never written.
  /// </summary>
  public const int RadiusFieldNumber = 2;
  private int radius_;
  public int Radius {
    get { return radius_; }
    set {
      radius_ = value;
    }
  }

  public const int NameFieldNumber = 3;
  private string name_ = "";
  public string Name {
    get { return name_; }
    set {
      // Strings may be empty but not null: CheckNotNull throws ArgumentNullException, which keeps
      // the Length checks in hashing and writing from failing.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public override bool Equals(object other) {
    return Equals(other as Zone);
  }

  public bool Equals(Zone other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Coordinate, other.Coordinate)) return false;
    if (Radius != other.Radius) return false;
    if (Name != other.Name) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (coordinate_ != null) hash ^= Coordinate.GetHashCode();
    // Zero and the empty string count as unset and add nothing to the hash, which matches Equals
    // because unset and default are the same value.
    if (Radius != 0) hash ^= Radius.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (coordinate_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Coordinate);
    }
    if (Radius != 0) {
      // Field 2 with varint wire type 0 gives (2 << 3) | 0 = 16; field 3, a length-delimited
      // string, gives (3 << 3) | 2 = 26.
      output.WriteRawTag(16);
      output.WriteInt32(Radius);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (coordinate_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Coordinate);
    }
    if (Radius != 0) {
      // Worked size: Radius 300 is varint 0xAC 0x02, two bytes, plus one tag byte makes 3; Radius
      // 5 takes 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Radius);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    return size;
  }

  public void MergeFrom(Zone other) {
    if (other == null) {
      return;
    }
    if (other.coordinate_ != null) {
      if (coordinate_ == null) {
        Coordinate = new global::Genie.Grpc.Coordinate();
      }
      Coordinate.MergeFrom(other.Coordinate);
    }
    // Scalars are copied only when the source holds a non-default value, so merging a zero radius
    // or empty name never clears values already set here.
    if (other.Radius != 0) {
      Radius = other.Radius;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (coordinate_ == null) {
            Coordinate = new global::Genie.Grpc.Coordinate();
          }
          input.ReadMessage(Coordinate);
          break;
        }
        case 16: {
          Radius = input.ReadInt32();
          break;
        }
        case 26: {
          // For a repeated scalar or string tag the last occurrence on the wire wins, unlike
          // nested messages, which merge.
          Name = input.ReadString();
          break;
        }
      }
    }
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (coordinate_ == null) {
            Coordinate = new global::Genie.Grpc.Coordinate();
          }
          input.ReadMessage(Coordinate);
          break;
        }
        case 16: {
          Radius = input.ReadInt32();
          break;
        }
        case 26: {
          Name = input.ReadString();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CommunicationIdentity : pb::IMessage<CommunicationIdentity>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<CommunicationIdentity> _parser = new pb::MessageParser<CommunicationIdentity>(() => new CommunicationIdentity());
  public static pb::MessageParser<CommunicationIdentity> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Third entry, index 2, in the shared descriptor's message list.
    get { return global::Genie.Grpc.Genie_CommonReflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CommunicationIdentity Clone() {
    return new CommunicationIdentity(this);
  }

  public const int IdFieldNumber = 1;
  private string id_ = "";
  public string Id {
    get { return id_; }
    set {
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int RelationshipFieldNumber = 2;
  /// <summary>
  /// Email is the zero value, so a new identity reports Email even though nothing was set, and
  /// Email is never written to the wire.
  /// </summary>
  private global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType relationship_ = global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType.Email;
  public global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType Relationship {
    get { return relationship_; }
    set {
      relationship_ = value;
    }
  }

  public const int QualifierValueFieldNumber = 3;
  private string qualifierValue_ = "";
  public string QualifierValue {
    get { return qualifierValue_; }
    set {
      qualifierValue_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>
  /// A nested location message that stays null until it is assigned or parsed.
  /// </summary>
  public const int GeographicLocationFieldNumber = 4;
  private global::Genie.Grpc.GeographicLocation geographicLocation_;
  public global::Genie.Grpc.GeographicLocation GeographicLocation {
    get { return geographicLocation_; }
    set {
      geographicLocation_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as CommunicationIdentity);
  }

  public bool Equals(CommunicationIdentity other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (Relationship != other.Relationship) return false;
    if (QualifierValue != other.QualifierValue) return false;
    if (!object.Equals(GeographicLocation, other.GeographicLocation)) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (Id.Length != 0) hash ^= Id.GetHashCode();
    // The default Email adds nothing to the hash, matching the write rule that skips it.
    if (Relationship != global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType.Email) hash ^= Relationship.GetHashCode();
    if (QualifierValue.Length != 0) hash ^= QualifierValue.GetHashCode();
    if (geographicLocation_ != null) hash ^= GeographicLocation.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Id.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    // Example: Relationship Phone (1) writes tag 16 then the varint 1, two bytes in all, while
    // Email writes nothing.
    if (Relationship != global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType.Email) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Relationship);
    }
    if (QualifierValue.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(QualifierValue);
    }
    if (geographicLocation_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(GeographicLocation);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (Id.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (Relationship != global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType.Email) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Relationship);
    }
    if (QualifierValue.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(QualifierValue);
    }
    if (geographicLocation_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GeographicLocation);
    }
    return size;
  }

  public void MergeFrom(CommunicationIdentity other) {
    if (other == null) {
      return;
    }
    if (other.Id.Length != 0) {
      Id = other.Id;
    }
    // Because Email is the default, a merge can never move an identity back to Email; it can only
    // switch it to one of the other four values.
    if (other.Relationship != global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType.Email) {
      Relationship = other.Relationship;
    }
    if (other.QualifierValue.Length != 0) {
      QualifierValue = other.QualifierValue;
    }
    if (other.geographicLocation_ != null) {
      if (geographicLocation_ == null) {
        GeographicLocation = new global::Genie.Grpc.GeographicLocation();
      }
      GeographicLocation.MergeFrom(other.GeographicLocation);
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          Id = input.ReadString();
          break;
        }
        case 16: {
          // ReadEnum returns the raw int and the cast does no range check, so a number outside 0
          // to 4 survives as an unnamed enum value and is written back unchanged.
          Relationship = (global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType) input.ReadEnum();
          break;
        }
        case 26: {
          QualifierValue = input.ReadString();
          break;
        }
        case 34: {
          if (geographicLocation_ == null) {
            GeographicLocation = new global::Genie.Grpc.GeographicLocation();
          }
          input.ReadMessage(GeographicLocation);
          break;
        }
      }
    }
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          Id = input.ReadString();
          break;
        }
        case 16: {
          Relationship = (global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType) input.ReadEnum();
          break;
        }
        case 26: {
          QualifierValue = input.ReadString();
          break;
        }
        case 34: {
          if (geographicLocation_ == null) {
            GeographicLocation = new global::Genie.Grpc.GeographicLocation();
          }
          input.ReadMessage(GeographicLocation);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the CommunicationIdentity message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static partial class Types {
    /// <summary>
    /// The number of each value is what goes on the wire, and the OriginalName attribute supplies
    /// the text name used by JSON formatting; renumbering breaks stored data.
    /// </summary>
    public enum CommunicationType {
      [pbr::OriginalName("EMAIL")] Email = 0,
      [pbr::OriginalName("PHONE")] Phone = 1,
      [pbr::OriginalName("ADDRESS")] Address = 2,
      [pbr::OriginalName("PROVIDER")] Provider = 3,
      [pbr::OriginalName("GEOSPATIAL")] Geospatial = 4,
    }

  }
  #endregion

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Schedule : pb::IMessage<Schedule>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<Schedule> _parser = new pb::MessageParser<Schedule>(() => new Schedule());
  public static pb::MessageParser<Schedule> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Genie.Grpc.Genie_CommonReflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Schedule Clone() {
    return new Schedule(this);
  }

  /// <summary>
  /// Seven independent day flags; any mix of days is allowed, including none at all.
  /// </summary>
  public const int SundayFieldNumber = 1;
  private bool sunday_;
  public bool Sunday {
    get { return sunday_; }
    set {
      sunday_ = value;
    }
  }

  public const int MondayFieldNumber = 2;
  private bool monday_;
  public bool Monday {
    get { return monday_; }
    set {
      monday_ = value;
    }
  }

  public const int TuesdayFieldNumber = 3;
  private bool tuesday_;
  public bool Tuesday {
    get { return tuesday_; }
    set {
      tuesday_ = value;
    }
  }

  public const int WednesdayFieldNumber = 4;
  private bool wednesday_;
  public bool Wednesday {
    get { return wednesday_; }
    set {
      wednesday_ = value;
    }
  }

  public const int ThursdayFieldNumber = 5;
  private bool thursday_;
  public bool Thursday {
    get { return thursday_; }
    set {
      thursday_ = value;
    }
  }

  public const int FridayFieldNumber = 6;
  private bool friday_;
  public bool Friday {
    get { return friday_; }
    set {
      friday_ = value;
    }
  }

  public const int SaturdayFieldNumber = 7;
  private bool saturday_;
  public bool Saturday {
    get { return saturday_; }
    set {
      saturday_ = value;
    }
  }

  public const int BeginTimeFieldNumber = 8;
  /// <summary>
  /// Begin and end are nested Timestamp messages. The code does not check their order or whether
  /// both are set, and null leaves either one off the wire.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp beginTime_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp BeginTime {
    get { return beginTime_; }
    set {
      beginTime_ = value;
    }
  }

  public const int EndTimeFieldNumber = 9;
  private global::Google.Protobuf.WellKnownTypes.Timestamp endTime_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp EndTime {
    get { return endTime_; }
    set {
      endTime_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as Schedule);
  }

  public bool Equals(Schedule other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Sunday != other.Sunday) return false;
    if (Monday != other.Monday) return false;
    if (Tuesday != other.Tuesday) return false;
    if (Wednesday != other.Wednesday) return false;
    if (Thursday != other.Thursday) return false;
    if (Friday != other.Friday) return false;
    if (Saturday != other.Saturday) return false;
    if (!object.Equals(BeginTime, other.BeginTime)) return false;
    if (!object.Equals(EndTime, other.EndTime)) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only true flags change the hash, since false is the default and is never written.
    if (Sunday != false) hash ^= Sunday.GetHashCode();
    if (Monday != false) hash ^= Monday.GetHashCode();
    if (Tuesday != false) hash ^= Tuesday.GetHashCode();
    if (Wednesday != false) hash ^= Wednesday.GetHashCode();
    if (Thursday != false) hash ^= Thursday.GetHashCode();
    if (Friday != false) hash ^= Friday.GetHashCode();
    if (Saturday != false) hash ^= Saturday.GetHashCode();
    if (beginTime_ != null) hash ^= BeginTime.GetHashCode();
    if (endTime_ != null) hash ^= EndTime.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Sunday != false) {
      // Day fields 1 to 7 use varint wire type 0, so their tags are field times 8: Sunday 8,
      // Wednesday 4 * 8 = 32, Saturday 56.
      output.WriteRawTag(8);
      output.WriteBool(Sunday);
    }
    if (Monday != false) {
      output.WriteRawTag(16);
      output.WriteBool(Monday);
    }
    if (Tuesday != false) {
      output.WriteRawTag(24);
      output.WriteBool(Tuesday);
    }
    if (Wednesday != false) {
      output.WriteRawTag(32);
      output.WriteBool(Wednesday);
    }
    if (Thursday != false) {
      output.WriteRawTag(40);
      output.WriteBool(Thursday);
    }
    if (Friday != false) {
      output.WriteRawTag(48);
      output.WriteBool(Friday);
    }
    if (Saturday != false) {
      output.WriteRawTag(56);
      output.WriteBool(Saturday);
    }
    if (beginTime_ != null) {
      // Timestamps are fields 8 and 9 with wire type 2, giving (8 << 3) | 2 = 66 and (9 << 3) | 2
      // = 74.
      output.WriteRawTag(66);
      output.WriteMessage(BeginTime);
    }
    if (endTime_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(EndTime);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (Sunday != false) {
      // A true bool costs one tag byte plus one value byte. A schedule with Monday and Friday set
      // and no times is therefore 4 bytes.
      size += 1 + 1;
    }
    if (Monday != false) {
      size += 1 + 1;
    }
    if (Tuesday != false) {
      size += 1 + 1;
    }
    if (Wednesday != false) {
      size += 1 + 1;
    }
    if (Thursday != false) {
      size += 1 + 1;
    }
    if (Friday != false) {
      size += 1 + 1;
    }
    if (Saturday != false) {
      size += 1 + 1;
    }
    if (beginTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BeginTime);
    }
    if (endTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EndTime);
    }
    return size;
  }

  public void MergeFrom(Schedule other) {
    if (other == null) {
      return;
    }
    // Merging can only turn days on: a false in the source is treated as unset and never clears a
    // true already here.
    if (other.Sunday != false) {
      Sunday = other.Sunday;
    }
    if (other.Monday != false) {
      Monday = other.Monday;
    }
    if (other.Tuesday != false) {
      Tuesday = other.Tuesday;
    }
    if (other.Wednesday != false) {
      Wednesday = other.Wednesday;
    }
    if (other.Thursday != false) {
      Thursday = other.Thursday;
    }
    if (other.Friday != false) {
      Friday = other.Friday;
    }
    if (other.Saturday != false) {
      Saturday = other.Saturday;
    }
    // A timestamp present in the source is merged into the local one, so only the seconds and
    // nanos fields the source sets are overwritten.
    if (other.beginTime_ != null) {
      if (beginTime_ == null) {
        BeginTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      BeginTime.MergeFrom(other.BeginTime);
    }
    if (other.endTime_ != null) {
      if (endTime_ == null) {
        EndTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      EndTime.MergeFrom(other.EndTime);
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Sunday = input.ReadBool();
          break;
        }
        case 16: {
          Monday = input.ReadBool();
          break;
        }
        case 24: {
          Tuesday = input.ReadBool();
          break;
        }
        case 32: {
          Wednesday = input.ReadBool();
          break;
        }
        case 40: {
          Thursday = input.ReadBool();
          break;
        }
        case 48: {
          Friday = input.ReadBool();
          break;
        }
        case 56: {
          Saturday = input.ReadBool();
          break;
        }
        // Creates the timestamp on first sight, then merges into it if tag 66 appears again.
        case 66: {
          if (beginTime_ == null) {
            BeginTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(BeginTime);
          break;
        }
        case 74: {
          if (endTime_ == null) {
            EndTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(EndTime);
          break;
        }
      }
    }
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Sunday = input.ReadBool();
          break;
        }
        case 16: {
          Monday = input.ReadBool();
          break;
        }
        case 24: {
          Tuesday = input.ReadBool();
          break;
        }
        case 32: {
          Wednesday = input.ReadBool();
          break;
        }
        case 40: {
          Thursday = input.ReadBool();
          break;
        }
        case 48: {
          Friday = input.ReadBool();
          break;
        }
        case 56: {
          Saturday = input.ReadBool();
          break;
        }
        case 66: {
          if (beginTime_ == null) {
            BeginTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(BeginTime);
          break;
        }
        case 74: {
          if (endTime_ == null) {
            EndTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(EndTime);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GeoJsonCircle : pb::IMessage<GeoJsonCircle>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<GeoJsonCircle> _parser = new pb::MessageParser<GeoJsonCircle>(() => new GeoJsonCircle());
  public static pb::MessageParser<GeoJsonCircle> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Genie.Grpc.Genie_CommonReflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public GeoJsonCircle Clone() {
    return new GeoJsonCircle(this);
  }

  public const int CentroidFieldNumber = 1;
  /// <summary>
  /// The centre point is a nested message and stays null until it is assigned or parsed.
  /// </summary>
  private global::Genie.Grpc.Coordinate centroid_;
  public global::Genie.Grpc.Coordinate Centroid {
    get { return centroid_; }
    set {
      centroid_ = value;
    }
  }

  public const int RadiusFieldNumber = 2;
  private int radius_;
  public int Radius {
    get { return radius_; }
    set {
      radius_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as GeoJsonCircle);
  }

  public bool Equals(GeoJsonCircle other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Centroid, other.Centroid)) return false;
    if (Radius != other.Radius) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    // A missing centroid and a zero radius both leave the hash untouched, matching how Equals
    // treats them.
    if (centroid_ != null) hash ^= Centroid.GetHashCode();
    if (Radius != 0) hash ^= Radius.GetHashCode();
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (centroid_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Centroid);
    }
    // Like Zone, the radius is a signed int32 varint: 1000 is two bytes, 0xE8 0x07, while any
    // negative value takes ten.
    if (Radius != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Radius);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (centroid_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Centroid);
    }
    if (Radius != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Radius);
    }
    return size;
  }

  public void MergeFrom(GeoJsonCircle other) {
    if (other == null) {
      return;
    }
    if (other.centroid_ != null) {
      if (centroid_ == null) {
        Centroid = new global::Genie.Grpc.Coordinate();
      }
      Centroid.MergeFrom(other.Centroid);
    }
    // A zero radius in the source is taken as unset and never overwrites a radius already held
    // here.
    if (other.Radius != 0) {
      Radius = other.Radius;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (centroid_ == null) {
            Centroid = new global::Genie.Grpc.Coordinate();
          }
          input.ReadMessage(Centroid);
          break;
        }
        case 16: {
          Radius = input.ReadInt32();
          break;
        }
      }
    }
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (centroid_ == null) {
            Centroid = new global::Genie.Grpc.Coordinate();
          }
          input.ReadMessage(Centroid);
          break;
        }
        case 16: {
          Radius = input.ReadInt32();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GeoJsonLocation : pb::IMessage<GeoJsonLocation>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<GeoJsonLocation> _parser = new pb::MessageParser<GeoJsonLocation>(() => new GeoJsonLocation());
  public static pb::MessageParser<GeoJsonLocation> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Genie.Grpc.Genie_CommonReflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public GeoJsonLocation Clone() {
    return new GeoJsonLocation(this);
  }

  /// <summary>
  /// The record metadata is nested as field 1 and, like the other nested messages, is written only
  /// when non-null.
  /// </summary>
  public const int CosmosBaseFieldNumber = 1;
  private global::Genie.Grpc.CosmosBase cosmosBase_;
  public global::Genie.Grpc.CosmosBase CosmosBase {
    get { return cosmosBase_; }
    set {
      cosmosBase_ = value;
    }
  }

  public const int GeoJsonFieldNumber = 2;
  /// <summary>
  /// Free-form text with no format check here; the empty string is the default and is never
  /// written.
  /// </summary>
  private string geoJson_ = "";
  public string GeoJson {
    get { return geoJson_; }
    set {
      geoJson_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int SchedulesFieldNumber = 3;
  /// <summary>
  /// The codec carries the full tag for each list element: field 3, length-delimited, gives 26.
  /// Every schedule is written as its own tag plus length-prefixed record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Genie.Grpc.Schedule> _repeated_schedules_codec
      = pb::FieldCodec.ForMessage(26, global::Genie.Grpc.Schedule.Parser);
  /// <summary>
  /// The list field is readonly and its property has no setter: callers change its contents in
  /// place, so it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Genie.Grpc.Schedule> schedules_ = new pbc::RepeatedField<global::Genie.Grpc.Schedule>();
  public pbc::RepeatedField<global::Genie.Grpc.Schedule> Schedules {
    get { return schedules_; }
  }

  public const int AssessmentsFieldNumber = 4;
  /// <summary>
  /// Assessments use field 4, tag (4 &lt;&lt; 3) | 2 = 34, and are stored, compared and merged the
  /// same way as the schedules.
  /// </summary>
  private static readonly pb::FieldCodec<global::Genie.Grpc.Assessment> _repeated_assessments_codec
      = pb::FieldCodec.ForMessage(34, global::Genie.Grpc.Assessment.Parser);
  private readonly pbc::RepeatedField<global::Genie.Grpc.Assessment> assessments_ = new pbc::RepeatedField<global::Genie.Grpc.Assessment>();
  public pbc::RepeatedField<global::Genie.Grpc.Assessment> Assessments {
    get { return assessments_; }
  }

  public const int CircleFieldNumber = 5;
  /// <summary>
  /// Reading Circle while another case is active, or while no case is set, returns null rather than
  /// throwing.
  /// </summary>
  public global::Genie.Grpc.GeoJsonCircle Circle {
    get { return shapeCase_ == ShapeOneofCase.Circle ? (global::Genie.Grpc.GeoJsonCircle) shape_ : null; }
    set {
      shape_ = value;
      // Assigning null also clears the case to None, so ShapeCase always says whether shape_ holds
      // a circle.
      shapeCase_ = value == null ? ShapeOneofCase.None : ShapeOneofCase.Circle;
    }
  }

  public const int AttributesFieldNumber = 6;
  /// <summary>
  /// Attributes are field 6, tag (6 &lt;&lt; 3) | 2 = 50, repeated key-value messages kept in wire
  /// order; duplicate keys are not merged or rejected here.
  /// </summary>
  private static readonly pb::FieldCodec<global::Genie.Grpc.KeyValuePair> _repeated_attributes_codec
      = pb::FieldCodec.ForMessage(50, global::Genie.Grpc.KeyValuePair.Parser);
  private readonly pbc::RepeatedField<global::Genie.Grpc.KeyValuePair> attributes_ = new pbc::RepeatedField<global::Genie.Grpc.KeyValuePair>();
  public pbc::RepeatedField<global::Genie.Grpc.KeyValuePair> Attributes {
    get { return attributes_; }
  }

  /// <summary>
  /// shape_ is a plain object holding whichever member of the oneof is active. Its real type
  /// depends on shapeCase_, which is why every access checks the case first.
  /// </summary>
  private object shape_;
  private ShapeOneofCase shapeCase_ = ShapeOneofCase.None;
  public ShapeOneofCase ShapeCase {
    get { return shapeCase_; }
  }

  /// <summary>
  /// Resets the case and the value together, so the two fields always agree.
  /// </summary>
  public void ClearShape() {
    shapeCase_ = ShapeOneofCase.None;
    shape_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as GeoJsonLocation);
  }

  public bool Equals(GeoJsonLocation other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(CosmosBase, other.CosmosBase)) return false;
    if (GeoJson != other.GeoJson) return false;
    // RepeatedField equality compares counts and then each element in order, so the same schedules
    // in a different order are unequal.
    if(!schedules_.Equals(other.schedules_)) return false;
    if(!assessments_.Equals(other.assessments_)) return false;
    if (!object.Equals(Circle, other.Circle)) return false;
    if(!attributes_.Equals(other.attributes_)) return false;
    // Also compares the active case, so a message with no shape never equals one that holds a
    // circle.
    if (ShapeCase != other.ShapeCase) return false;
    return true;
  }

  public override int GetHashCode() {
    int hash = 1;
    if (cosmosBase_ != null) hash ^= CosmosBase.GetHashCode();
    if (GeoJson.Length != 0) hash ^= GeoJson.GetHashCode();
    hash ^= schedules_.GetHashCode();
    hash ^= assessments_.GetHashCode();
    // The circle is hashed only while it is the active case; the case number itself is folded in
    // below.
    if (shapeCase_ == ShapeOneofCase.Circle) hash ^= Circle.GetHashCode();
    hash ^= attributes_.GetHashCode();
    // Mixes in the case number, 0 for None or 5 for Circle, so an empty shape and a default circle
    // hash differently.
    hash ^= (int) shapeCase_;
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (cosmosBase_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(CosmosBase);
    }
    if (GeoJson.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(GeoJson);
    }
    // Each list writes nothing when empty; otherwise each element is written with the tag from its
    // codec.
    schedules_.WriteTo(ref output, _repeated_schedules_codec);
    assessments_.WriteTo(ref output, _repeated_assessments_codec);
    // The circle, field 5 with tag 42, is written between assessments (4) and attributes (6) to
    // keep the output in field-number order.
    if (shapeCase_ == ShapeOneofCase.Circle) {
      output.WriteRawTag(42);
      output.WriteMessage(Circle);
    }
    attributes_.WriteTo(ref output, _repeated_attributes_codec);
  }

  public int CalculateSize() {
    int size = 0;
    if (cosmosBase_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CosmosBase);
    }
    if (GeoJson.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GeoJson);
    }
    // The repeated-field sizes include one tag byte and a length prefix for each element, using
    // the same codecs as the writer.
    size += schedules_.CalculateSize(_repeated_schedules_codec);
    size += assessments_.CalculateSize(_repeated_assessments_codec);
    if (shapeCase_ == ShapeOneofCase.Circle) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Circle);
    }
    size += attributes_.CalculateSize(_repeated_attributes_codec);
    return size;
  }

  public void MergeFrom(GeoJsonLocation other) {
    if (other == null) {
      return;
    }
    if (other.cosmosBase_ != null) {
      if (cosmosBase_ == null) {
        CosmosBase = new global::Genie.Grpc.CosmosBase();
      }
      CosmosBase.MergeFrom(other.CosmosBase);
    }
    if (other.GeoJson.Length != 0) {
      GeoJson = other.GeoJson;
    }
    // Lists are appended, not replaced or deduplicated, so merging a location into itself doubles
    // every schedule, assessment and attribute.
    schedules_.Add(other.schedules_);
    assessments_.Add(other.assessments_);
    attributes_.Add(other.attributes_);
    // Only a source holding a circle changes the shape; a source with no shape leaves this side's
    // circle in place, and an existing circle is merged rather than replaced.
    switch (other.ShapeCase) {
      case ShapeOneofCase.Circle:
        if (Circle == null) {
          Circle = new global::Genie.Grpc.GeoJsonCircle();
        }
        Circle.MergeFrom(other.Circle);
        break;
    }
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (cosmosBase_ == null) {
            CosmosBase = new global::Genie.Grpc.CosmosBase();
          }
          input.ReadMessage(CosmosBase);
          break;
        }
        case 18: {
          GeoJson = input.ReadString();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 decodes one schedule and appends it, so list elements may
          // arrive spread between other fields.
          schedules_.AddEntriesFrom(input, _repeated_schedules_codec);
          break;
        }
        case 34: {
          assessments_.AddEntriesFrom(input, _repeated_assessments_codec);
          break;
        }
        case 42: {
          // A fresh circle is seeded from any circle already active, so a repeated tag 42 merges
          // field by field. The new instance then replaces shape_ through the Circle setter, which
          // also sets the case.
          global::Genie.Grpc.GeoJsonCircle subBuilder = new global::Genie.Grpc.GeoJsonCircle();
          if (shapeCase_ == ShapeOneofCase.Circle) {
            subBuilder.MergeFrom(Circle);
          }
          input.ReadMessage(subBuilder);
          Circle = subBuilder;
          break;
        }
        case 50: {
          attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
          break;
        }
      }
    }
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (cosmosBase_ == null) {
            CosmosBase = new global::Genie.Grpc.CosmosBase();
          }
          input.ReadMessage(CosmosBase);
          break;
        }
        case 18: {
          GeoJson = input.ReadString();
          break;
        }
        case 26: {
          // Same appending as the stream path, reading from the ParseContext by reference.
          schedules_.AddEntriesFrom(ref input, _repeated_schedules_codec);
          break;
        }
        case 34: {
          assessments_.AddEntriesFrom(ref input, _repeated_assessments_codec);
          break;
        }
        case 42: {
          // Mirrors the stream path: merge the current circle into a new one, read over it, then
          // assign it as the active case.
          global::Genie.Grpc.GeoJsonCircle subBuilder = new global::Genie.Grpc.GeoJsonCircle();
          if (shapeCase_ == ShapeOneofCase.Circle) {
            subBuilder.MergeFrom(Circle);
          }
          input.ReadMessage(subBuilder);
          Circle = subBuilder;
          break;
        }
        case 50: {
          attributes_.AddEntriesFrom(ref input, _repeated_attributes_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Enum of possible cases for the "shape" oneof.</summary>
  public enum ShapeOneofCase {
    /// <summary>
    /// None means shape_ is null; every other value equals the field number of the member it
    /// selects, which is why Circle is 5.
    /// </summary>
    None = 0,
    Circle = 5,
  }
  #endregion

}

#endregion Messages

}
#endregion Designer generated code
