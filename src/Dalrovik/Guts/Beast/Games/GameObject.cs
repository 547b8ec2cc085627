/*
 * Holds a name and an opaque byte payload as a two-field Thrift struct, and both fields are
 * required when reading. Read matches fields by ID, skips unknown or mistyped ones and afterwards
 * throws INVALID_DATA if either is missing. Write always emits both in ID order, and equality
 * compares the payload bytes by content through TCollections.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// One named object of a game; EncodedPTree is its tree as UTF-8 JSON.
/// </summary>
public class GameObject : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public GameObject() {
  }

  public string Name { get; set; }

  /// <summary>
  /// Kept as bytes: Read and Write pass it through untouched, and decoding the tree is left to the
  /// caller.
  /// </summary>
  public byte[] EncodedPTree { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_name = false;
    bool isset_encodedPTree = false;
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
            Name = iprot.ReadString();
            isset_name = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // The binary payload travels under TType.String, so that is the type accepted here before
        // the bytes are read with ReadBinary.
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            EncodedPTree = iprot.ReadBinary();
            isset_encodedPTree = true;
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
    // Missing fields are detected only after ReadStructEnd, once the whole struct has been
    // consumed.
    if (!isset_name)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_encodedPTree)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Neither Name nor EncodedPTree is checked for null here. Both must be set, as the reader
  /// requires them.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameObject");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "name";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Name);
    oprot.WriteFieldEnd();
    field.Name = "encodedPTree";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteBinary(EncodedPTree);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as GameObject;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(Name, other.Name)
      && Thrift.Collections.TCollections.Equals(EncodedPTree, other.EncodedPTree);
  }

  /// <summary>
  /// The two parts fold as (0 * 397 ^ nameHash) * 397 ^ bytesHash, and a null Name contributes 0.
  /// </summary>
  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (Name == null ? 0 : Name.GetHashCode());
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(EncodedPTree));
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("GameObject(");
    __sb.Append(", Name: ");
    __sb.Append(Name);
    __sb.Append(", EncodedPTree: ");
    __sb.Append(EncodedPTree);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
