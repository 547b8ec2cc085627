/*
 * Wraps a single required string key in a Thrift struct, which Game nests as field 1. Read throws
 * INVALID_DATA when field 1 is absent or is not a string. Write always emits the key, and equality
 * and hashing depend only on it.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// Reference to a game by its key.
/// </summary>
public class GameRef : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public GameRef() {
  }

  public string Key { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_key = false;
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
            Key = iprot.ReadString();
            isset_key = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Other field IDs are skipped, so extra fields from a sender do not break parsing.
        default:
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    if (!isset_key)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Key is written without a null check and must be set first.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameRef");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "key";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Key);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as GameRef;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    // Object.Equals compares strings by value and treats two null keys as equal.
    return System.Object.Equals(Key, other.Key);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      // The hash reduces to the key's own string hash, or to 0 when the key is null.
      hashcode = (hashcode * 397) ^ (Key == null ? 0 : Key.GetHashCode());
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("GameRef(");
    __sb.Append(", Key: ");
    __sb.Append(Key);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
