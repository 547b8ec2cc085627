/*
 * Serializes an object name (field 1) together with a list of key-path strings (field 2), and both
 * are required. Read fails with INVALID_DATA unless both arrive with their expected types, and
 * Write sends both unconditionally. The list is compared and hashed element by element through
 * TCollections.
 */
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;

namespace Dalrovik.Guts.Beast.Games
{
public class RemoveSafeStateChange : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public RemoveSafeStateChange() {
  }

  public RemoveSafeStateChange(string objectName, List<string> keyPaths) : this() {
    this.ObjectName = objectName;
    this.KeyPaths = keyPaths;
  }

  public string ObjectName { get; set; }

  public List<string> KeyPaths { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_ObjectName = false;
    bool isset_KeyPaths = false;
    iprot.ReadStructBegin();
    while (true)
    {
      var field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A field 1 that is not a string is skipped and leaves its flag false, which makes the
          // check after the loop throw.
          if (field.Type == Thrift.Protocol.TType.String) {
            ObjectName = iprot.ReadString();
            isset_ObjectName = true;
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              // The list is created before its header is read, so a zero-count list gives an
              // empty, non-null KeyPaths.
              KeyPaths = new List<string>();
              Thrift.Protocol.TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                string _elem15 = null;
                _elem15 = iprot.ReadString();
                KeyPaths.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
            // Set only after the whole list has been read, so an empty list still counts as
            // present.
            isset_KeyPaths = true;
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
    if (!isset_ObjectName)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    // Both checks run after the stop marker, once the struct has been fully consumed.
    if (!isset_KeyPaths)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    var struc = new Thrift.Protocol.TStruct("RemoveSafeStateChange");
    oprot.WriteStructBegin(struc);
    var field = new Thrift.Protocol.TField();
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
    {
      // KeyPaths must be non-null; its Count is written into the list header before any element is
      // written.
      oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, KeyPaths.Count));
      foreach (string _iter16 in KeyPaths)
      {
        oprot.WriteString(_iter16);
      }
      oprot.WriteListEnd();
    }
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as RemoveSafeStateChange;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    // TCollections.Equals compares the two lists by their elements, so separate lists holding the
    // same strings are equal.
    return ((ObjectName == other.ObjectName) || ((ObjectName != null) && (ObjectName.Equals(other.ObjectName))))
      && TCollections.Equals(KeyPaths, other.KeyPaths);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (ObjectName.GetHashCode());
      // Both fields are hashed without a null guard on ObjectName, so it must be set; lists with
      // the same strings produce the same hash.
      hashcode = (hashcode * 397) ^ (TCollections.GetHashCode(KeyPaths));
    }
    return hashcode;
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("RemoveSafeStateChange(");
    __sb.Append(", ObjectName: ");
    __sb.Append(ObjectName);
    __sb.Append(", KeyPaths: ");
    __sb.Append(KeyPaths);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
