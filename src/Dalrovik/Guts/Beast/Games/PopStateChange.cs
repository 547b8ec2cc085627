/*
 * Serializes two required strings as one Thrift struct: an object name (field 1) and a key path
 * (field 2). Read throws INVALID_DATA unless both arrive with string type. Write sends both
 * without null checks, so both must be set first. Equality compares the strings by value.
 */
using System.Text;

namespace Dalrovik.Guts.Beast.Games
{
public class PopStateChange : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public PopStateChange() {
  }

  public PopStateChange(string objectName, string keyPath) : this() {
    this.ObjectName = objectName;
    this.KeyPath = keyPath;
  }

  public string ObjectName { get; set; }

  public string KeyPath { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    // Presence is tracked separately from the property values, so a field that was skipped for
    // having the wrong type does not count.
    bool isset_ObjectName = false;
    bool isset_KeyPath = false;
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
          // A field 1 of another type is skipped and does not set the flag, so the check after the
          // loop still fails.
          if (field.Type == Thrift.Protocol.TType.String) {
            ObjectName = iprot.ReadString();
            isset_ObjectName = true;
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            KeyPath = iprot.ReadString();
            isset_KeyPath = true;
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
    if (!isset_KeyPath)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    var struc = new Thrift.Protocol.TStruct("PopStateChange");
    oprot.WriteStructBegin(struc);
    var field = new Thrift.Protocol.TField();
    field.Name = "objectName";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    // ObjectName and KeyPath are written without null checks, so both must be set before Write is
    // called.
    oprot.WriteString(ObjectName);
    oprot.WriteFieldEnd();
    field.Name = "keyPath";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(KeyPath);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as PopStateChange;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    // Both sides are typed string, so == here already compares the contents, not the references.
    return ((ObjectName == other.ObjectName) || ((ObjectName != null) && (ObjectName.Equals(other.ObjectName))))
      && ((KeyPath == other.KeyPath) || ((KeyPath != null) && (KeyPath.Equals(other.KeyPath))));
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      // Both strings are hashed without null guards, so hashing requires both to be set.
      hashcode = (hashcode * 397) ^ (ObjectName.GetHashCode());
      hashcode = (hashcode * 397) ^ (KeyPath.GetHashCode());
    }
    return hashcode;
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PopStateChange(");
    __sb.Append(", ObjectName: ");
    __sb.Append(ObjectName);
    __sb.Append(", KeyPath: ");
    __sb.Append(KeyPath);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
