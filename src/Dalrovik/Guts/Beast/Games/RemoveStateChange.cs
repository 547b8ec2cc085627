/*
 * Describes a removal as a Thrift struct holding a string and a list of strings. Read builds the
 * list one element at a time with ReadString and rebuilds it on each occurrence of field 2. It
 * throws INVALID_DATA after the struct if either field is missing. Write emits both fields in ID
 * order, with a list header that gives the element type and count, and equality compares the list
 * element by element through TCollections.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// Names an object and the key paths to remove from it. Both fields are required on the wire.
/// </summary>
public class RemoveStateChange : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public RemoveStateChange() {
  }

  /// <summary>
  /// The list is stored by reference, not copied, so later changes to the caller's list show up in
  /// what Write sends.
  /// </summary>
  public RemoveStateChange(string objectName, System.Collections.Generic.List<string> keyPaths) : this() {
    this.ObjectName = objectName;
    this.KeyPaths = keyPaths;
  }

  public string ObjectName { get; set; }

  public System.Collections.Generic.List<string> KeyPaths { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_objectName = false;
    bool isset_keyPaths = false;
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
          // An empty list with a count of 0 still sets the flag, so zero key paths pass the check
          // below.
          if (field.Type == Thrift.Protocol.TType.List) {
            KeyPaths = new System.Collections.Generic.List<string>();
            Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
            for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
            {
              // Order is kept, so KeyPaths[i] is the i-th string on the wire.
              string _elem3 = iprot.ReadString();
              KeyPaths.Add(_elem3);
            }
            iprot.ReadListEnd();
            isset_keyPaths = true;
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
    if (!isset_objectName)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_keyPaths)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// KeyPaths.Count is read without a null check, so KeyPaths must be non-null before Write, and
  /// ObjectName must be set as well.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RemoveStateChange");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "objectName";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(ObjectName);
    oprot.WriteFieldEnd();
    field.Name = "keyPaths";
    field.Type = Thrift.Protocol.TType.List;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    // The header declares String elements and the count up front, and the loop then writes exactly
    // that many strings.
    oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, KeyPaths.Count));
    foreach (string _iter4 in KeyPaths)
    {
      oprot.WriteString(_iter4);
    }
    oprot.WriteListEnd();
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as RemoveStateChange;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(ObjectName, other.ObjectName)
      && Thrift.Collections.TCollections.Equals(KeyPaths, other.KeyPaths);
  }

  /// <summary>
  /// Hashing and Equals use the list contents in order, so two removals with the same paths in a
  /// different order can compare as different, since TCollections matches elements pairwise.
  /// </summary>
  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (ObjectName == null ? 0 : ObjectName.GetHashCode());
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(KeyPaths));
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("RemoveStateChange(");
    __sb.Append(", ObjectName: ");
    __sb.Append(ObjectName);
    __sb.Append(", KeyPaths: ");
    __sb.Append(KeyPaths);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
