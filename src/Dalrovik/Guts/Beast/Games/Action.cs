/*
 * Serializes a named change as a Thrift struct with two required strings and an optional list of
 * nested StateChange structs. Read fills the properties field by field and rejects input that
 * lacks Name or Id. Write emits the fields in ID order and writes the list only when it is
 * non-null, handing each element to StateChange's own Read and Write. Equals and GetHashCode cover
 * all three properties, and the list is compared through TCollections.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// A named change to a game, with its id and the state changes it makes, in order.
/// </summary>
public class Action : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public Action() {
  }

  public Action(string name, string id) : this() {
    this.Name = name;
    this.Id = id;
  }

  public string Name { get; set; }

  public string Id { get; set; }

  /// <summary>
  /// Optional: null means the field was absent, and the two-argument constructor leaves it null.
  /// </summary>
  public System.Collections.Generic.List<StateChange> Changes { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_name = false;
    bool isset_id = false;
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
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            Id = iprot.ReadString();
            isset_id = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // The list is rebuilt from scratch on each occurrence of field 3, so a repeated field
        // replaces Changes rather than extending it. The count from ReadListBegin bounds the loop,
        // and each StateChange consumes its own nested struct.
        case 3:
          if (field.Type == Thrift.Protocol.TType.List) {
            Changes = new System.Collections.Generic.List<StateChange>();
            Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
            for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
            {
              StateChange _elem3 = new StateChange();
              _elem3.Read(iprot);
              Changes.Add(_elem3);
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
    // Changes has no flag, so input without field 3 is accepted and leaves Changes as it was,
    // which is null on a fresh instance.
    if (!isset_name)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_id)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Write does not check Name or Id for null. The Read above rejects a struct that lacks either,
  /// so both must be set before sending.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Action");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "name";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Name);
    oprot.WriteFieldEnd();
    field.Name = "id";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Id);
    oprot.WriteFieldEnd();
    // A null Changes omits field 3, while an empty list is still written with a count of zero.
    if (Changes != null) {
      field.Name = "changes";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Changes.Count));
      foreach (StateChange _iter4 in Changes)
      {
        _iter4.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as Action;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(Name, other.Name)
      && System.Object.Equals(Id, other.Id)
      && Thrift.Collections.TCollections.Equals(Changes, other.Changes);
  }

  /// <summary>
  /// Each step multiplies the running value by 397 and XORs in the next part, so the order of parts
  /// matters; null strings count as 0.
  /// </summary>
  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (Name == null ? 0 : Name.GetHashCode());
      hashcode = (hashcode * 397) ^ (Id == null ? 0 : Id.GetHashCode());
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(Changes));
    }
    return hashcode;
  }

  public override string ToString() {
    var __sb = new System.Text.StringBuilder("Action(");
    __sb.Append(", Name: ");
    __sb.Append(Name);
    __sb.Append(", Id: ");
    __sb.Append(Id);
    if (Changes != null) {
      __sb.Append(", Changes: ");
      __sb.Append(Changes);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
