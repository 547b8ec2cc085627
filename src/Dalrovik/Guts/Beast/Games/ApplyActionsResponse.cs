/*
 * Wraps a single required string in a Thrift struct. Read scans fields to the stop marker, keeps
 * field 1 when it is a string and skips everything else. It throws INVALID_DATA if field 1 never
 * appeared. Write emits only that field, and equality and hashing use just that string.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// The id of the last action the server applied, to send with the next actions.
/// </summary>
public class ApplyActionsResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public ApplyActionsResponse() {
  }

  public string LastActionId { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_lastActionId = false;
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) {
        break;
      }
      switch (field.ID)
      {
        // A field 1 of any other type is skipped, which leaves the flag false and leads to the
        // exception below.
        case 1:
          if (field.Type == Thrift.Protocol.TType.String) {
            LastActionId = iprot.ReadString();
            isset_lastActionId = true;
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
    if (!isset_lastActionId)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// LastActionId is written without a null check, so it must be set before Write.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ApplyActionsResponse");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "lastActionId";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(LastActionId);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as ApplyActionsResponse;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(LastActionId, other.LastActionId);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      // With one part, the hash is 0 * 397 XOR the string's hash, which is just the string's hash,
      // or 0 when it is null.
      hashcode = (hashcode * 397) ^ (LastActionId == null ? 0 : LastActionId.GetHashCode());
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("ApplyActionsResponse(");
    __sb.Append(", LastActionId: ");
    __sb.Append(LastActionId);
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
