/*
 * Carries one append request as a Thrift struct with three required fields: two strings that name
 * the target and a raw byte payload. Read accepts fields in any order and skips unknown or
 * mistyped ones. It throws INVALID_DATA after the struct if any of the three is missing. Write
 * always emits all three in ID order, and equality compares the payload by content through
 * TCollections rather than by array reference.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// Adds the JSON value Data at the end of the list at the key path of the named object.
/// </summary>
public class AppendStateChange : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public AppendStateChange() {
  }

  public string ObjectName { get; set; }

  public string KeyPath { get; set; }

  /// <summary>
  /// ReadBinary and WriteBinary pass these bytes through without text decoding, so encoding the
  /// JSON is left to the caller.
  /// </summary>
  public byte[] Data { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_objectName = false;
    bool isset_keyPath = false;
    bool isset_data = false;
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
          if (field.Type == Thrift.Protocol.TType.String) {
            ObjectName = iprot.ReadString();
            isset_objectName = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            KeyPath = iprot.ReadString();
            isset_keyPath = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Binary data shares Thrift's String wire type, so field 3 is matched on TType.String and
        // then read as bytes rather than as a decoded string.
        case 3:
          if (field.Type == Thrift.Protocol.TType.String) {
            Data = iprot.ReadBinary();
            isset_data = true;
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
    // The checks run only after the whole struct is consumed, so the input has moved past it even
    // when this throws, and fields already read stay set.
    if (!isset_objectName)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_keyPath)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_data)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// There are no null checks here, so all three properties must be set, matching what Read
  /// requires on the other end.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AppendStateChange");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "objectName";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(ObjectName);
    oprot.WriteFieldEnd();
    field.Name = "keyPath";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(KeyPath);
    oprot.WriteFieldEnd();
    field.Name = "data";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 3;
    oprot.WriteFieldBegin(field);
    oprot.WriteBinary(Data);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as AppendStateChange;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(ObjectName, other.ObjectName)
      && System.Object.Equals(KeyPath, other.KeyPath)
      && Thrift.Collections.TCollections.Equals(Data, other.Data);
  }

  /// <summary>
  /// Data's part of the hash comes from TCollections.GetHashCode over the array, to match the
  /// TCollections-based Equals above.
  /// </summary>
  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (ObjectName == null ? 0 : ObjectName.GetHashCode());
      hashcode = (hashcode * 397) ^ (KeyPath == null ? 0 : KeyPath.GetHashCode());
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(Data));
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("AppendStateChange(");
    __sb.Append(", ObjectName: ");
    __sb.Append(ObjectName);
    __sb.Append(", KeyPath: ");
    __sb.Append(KeyPath);
    __sb.Append(", Data: ");
    __sb.Append(Data);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
