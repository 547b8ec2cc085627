/*
 * Describes a request to start a game as a Thrift struct: a GameRef at ID 1, a client Version at
 * ID 2 and an optional list of object names at ID 3. Read builds the nested structs through their
 * own Read methods and throws if either of the first two is absent. Write always emits the first
 * two fields and emits the list only when it is non-null.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// Request to start a game. Ref and ClientVersion are required; IncludeObjects is optional.
/// </summary>
public class StartGameRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public StartGameRequest() {
  }

  public GameRef Ref { get; set; }

  public Dalrovik.Guts.Beast.Core.Version ClientVersion { get; set; }

  public System.Collections.Generic.List<string> IncludeObjects { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_ref = false;
    // No flag exists for IncludeObjects, so a request without field 3 reads successfully and
    // leaves it null.
    bool isset_clientVersion = false;
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) {
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            // A new GameRef is built each time field 1 is read, so a repeated field replaces the
            // earlier value.
            Ref = new GameRef();
            Ref.Read(iprot);
            isset_ref = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            ClientVersion = new Dalrovik.Guts.Beast.Core.Version();
            ClientVersion.Read(iprot);
            isset_clientVersion = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.List) {
            IncludeObjects = new System.Collections.Generic.List<string>();
            // The list header gives the count, and each element is then read as a plain string.
            Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
            for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
            {
              string _elem3 = iprot.ReadString();
              IncludeObjects.Add(_elem3);
            }
            iprot.ReadListEnd();
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default:
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    if (!isset_ref)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_clientVersion)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Ref.Write and ClientVersion.Write are called without null checks, so both must be set before
  /// writing.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StartGameRequest");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "ref";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    Ref.Write(oprot);
    oprot.WriteFieldEnd();
    field.Name = "clientVersion";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    ClientVersion.Write(oprot);
    oprot.WriteFieldEnd();
    // Only a null list is omitted. An empty list still writes the field with a count-0 header, so
    // the reader gets an empty list rather than null, while a null list reads back as null.
    if (IncludeObjects != null) {
      field.Name = "includeObjects";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, IncludeObjects.Count));
      foreach (string _iter4 in IncludeObjects)
      {
        oprot.WriteString(_iter4);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as StartGameRequest;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(Ref, other.Ref)
      && System.Object.Equals(ClientVersion, other.ClientVersion)
      && Thrift.Collections.TCollections.Equals(IncludeObjects, other.IncludeObjects);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (Ref == null ? 0 : Ref.GetHashCode());
      hashcode = (hashcode * 397) ^ (ClientVersion == null ? 0 : ClientVersion.GetHashCode());
      // The IncludeObjects hash comes last and is not multiplied by 397; a null Ref or
      // ClientVersion contributes 0 at its step.
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(IncludeObjects));
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("StartGameRequest(");
    __sb.Append(", Ref: ");
    // Nested structs print through their own ToString, or as <null> when unset; IncludeObjects is
    // left out entirely when null.
    __sb.Append(Ref== null ? "<null>" : Ref.ToString());
    __sb.Append(", ClientVersion: ");
    __sb.Append(ClientVersion== null ? "<null>" : ClientVersion.ToString());
    if (IncludeObjects != null) {
      __sb.Append(", IncludeObjects: ");
      __sb.Append(IncludeObjects);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
