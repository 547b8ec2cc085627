/*
 * Carries one object name, one base key path and an ordered list of SetMultiArg entries as a
 * Thrift struct whose three fields are all required. Read walks the fields and builds Changes by
 * handing the protocol to each element's own Read. It throws once the struct ends if any field is
 * missing. Write emits the fields in ID order and delegates each element to its own Write.
 * Equality and hashing cover all three properties, with the list compared by content in order.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// Sets each change's key path, under the base key path, of the named object.
/// </summary>
public class SetMultiStateChange : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public SetMultiStateChange() {
  }

  public string ObjectName { get; set; }

  public string BaseKeyPath { get; set; }

  public System.Collections.Generic.List<SetMultiArg> Changes { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_objectName = false;
    bool isset_baseKeyPath = false;
    // A list field sets its flag even when it has zero elements, so an empty Changes list is
    // valid; only an absent or wrongly typed field 3 fails.
    bool isset_changes = false;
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
            BaseKeyPath = iprot.ReadString();
            isset_baseKeyPath = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.List) {
            // A fresh list replaces any earlier one, so if field 3 arrives twice only the last
            // list is kept.
            Changes = new System.Collections.Generic.List<SetMultiArg>();
            Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
            for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
            {
              SetMultiArg _elem3 = new SetMultiArg();
              // The element's Read consumes its own struct from the same protocol and throws if
              // that element lacks keyPath or data, which aborts this whole Read.
              _elem3.Read(iprot);
              Changes.Add(_elem3);
            }
            iprot.ReadListEnd();
            isset_changes = true;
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
    if (!isset_baseKeyPath)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_changes)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// All three fields are written unconditionally. Changes.Count is read without a check, so
  /// Changes must be non-null, and every element must have KeyPath and Data set for its own Write.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SetMultiStateChange");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "objectName";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(ObjectName);
    oprot.WriteFieldEnd();
    field.Name = "baseKeyPath";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(BaseKeyPath);
    oprot.WriteFieldEnd();
    field.Name = "changes";
    field.Type = Thrift.Protocol.TType.List;
    field.ID = 3;
    oprot.WriteFieldBegin(field);
    // The list header declares Struct as the element type along with the current count, so the
    // reader knows how many elements follow; two changes, for example, give a header with count 2
    // followed by two structs.
    oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Changes.Count));
    foreach (SetMultiArg _iter4 in Changes)
    {
      _iter4.Write(oprot);
    }
    oprot.WriteListEnd();
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as SetMultiStateChange;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(ObjectName, other.ObjectName)
      && System.Object.Equals(BaseKeyPath, other.BaseKeyPath)
      && Thrift.Collections.TCollections.Equals(Changes, other.Changes);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (ObjectName == null ? 0 : ObjectName.GetHashCode());
      hashcode = (hashcode * 397) ^ (BaseKeyPath == null ? 0 : BaseKeyPath.GetHashCode());
      // The list hash comes last, so it gets no 397 factor, while ObjectName's hash is multiplied
      // by 397 twice.
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(Changes));
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("SetMultiStateChange(");
    __sb.Append(", ObjectName: ");
    __sb.Append(ObjectName);
    __sb.Append(", BaseKeyPath: ");
    __sb.Append(BaseKeyPath);
    __sb.Append(", Changes: ");
    __sb.Append(Changes);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
