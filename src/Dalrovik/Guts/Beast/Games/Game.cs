/*
 * Serializes a game record as a Thrift struct that nests other structs. Field 1 is a GameRef,
 * field 2 a ProfileRef, field 4 a Timestamp and field 5 a list of GameObject, and each is read and
 * written by its own type's methods. Fields 1 to 5 are required when reading and always written,
 * while field 6 is written only when non-null. Equals and GetHashCode walk all six properties.
 */
namespace Dalrovik.Guts.Beast.Games
{
/// <summary>
/// A game and the objects asked for. LastActionId is left out until an action is applied.
/// </summary>
public class Game : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public Game() {
  }

  public GameRef Ref { get; set; }

  public Dalrovik.Guts.Beast.Profiles.ProfileRef ProfileRef { get; set; }

  public string DisplayName { get; set; }

  public Dalrovik.Guts.Beast.Core.Timestamp LastPlayed { get; set; }

  public System.Collections.Generic.List<GameObject> GameObjects { get; set; }

  public string LastActionId { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    bool isset_ref = false;
    bool isset_profileRef = false;
    bool isset_displayName = false;
    bool isset_lastPlayed = false;
    bool isset_gameObjects = false;
    iprot.ReadStructBegin();
    while (true)
    {
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) {
        break;
      }
      switch (field.ID)
      {
        // Each nested struct is created fresh and then reads itself up to its own stop marker, so
        // the outer loop resumes at the next outer field.
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Ref = new GameRef();
            Ref.Read(iprot);
            isset_ref = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            ProfileRef = new Dalrovik.Guts.Beast.Profiles.ProfileRef();
            ProfileRef.Read(iprot);
            isset_profileRef = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.String) {
            DisplayName = iprot.ReadString();
            isset_displayName = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            LastPlayed = new Dalrovik.Guts.Beast.Core.Timestamp();
            LastPlayed.Read(iprot);
            isset_lastPlayed = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // The flag is set only after the whole list is read, so a list that fails partway throws
          // from the element's Read instead of reaching the checks below. A zero-count list still
          // counts as present.
          if (field.Type == Thrift.Protocol.TType.List) {
            GameObjects = new System.Collections.Generic.List<GameObject>();
            Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
            for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
            {
              GameObject _elem3 = new GameObject();
              _elem3.Read(iprot);
              GameObjects.Add(_elem3);
            }
            iprot.ReadListEnd();
            isset_gameObjects = true;
          } else {
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 6 has no flag, so its absence is accepted and LastActionId keeps its prior value,
        // which is null on a fresh instance.
        case 6:
          if (field.Type == Thrift.Protocol.TType.String) {
            LastActionId = iprot.ReadString();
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
    // Required fields are checked in ID order after the struct ends. The first missing one throws,
    // and fields read before it stay assigned.
    if (!isset_ref)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_profileRef)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_displayName)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_lastPlayed)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_gameObjects)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Ref, ProfileRef, LastPlayed and GameObjects are dereferenced without null checks, and
  /// DisplayName is written unchecked, so all must be set before Write is called.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Game");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    field.Name = "ref";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    Ref.Write(oprot);
    oprot.WriteFieldEnd();
    field.Name = "profileRef";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    ProfileRef.Write(oprot);
    oprot.WriteFieldEnd();
    field.Name = "displayName";
    field.Type = Thrift.Protocol.TType.String;
    field.ID = 3;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(DisplayName);
    oprot.WriteFieldEnd();
    field.Name = "lastPlayed";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 4;
    oprot.WriteFieldBegin(field);
    LastPlayed.Write(oprot);
    oprot.WriteFieldEnd();
    field.Name = "gameObjects";
    field.Type = Thrift.Protocol.TType.List;
    field.ID = 5;
    oprot.WriteFieldBegin(field);
    // The count in the list header comes from GameObjects.Count and must match the elements that
    // follow, so the list must not change while Write runs.
    oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, GameObjects.Count));
    foreach (GameObject _iter4 in GameObjects)
    {
      _iter4.Write(oprot);
    }
    oprot.WriteListEnd();
    oprot.WriteFieldEnd();
    // A null here omits field 6 from the output, while an empty string would still be written as a
    // present field.
    if (LastActionId != null) {
      field.Name = "lastActionId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LastActionId);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested structs are compared by their own Equals overrides through Object.Equals, which also
  /// treats two nulls as equal.
  /// </summary>
  public override bool Equals(object that) {
    var other = that as Game;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return System.Object.Equals(Ref, other.Ref)
      && System.Object.Equals(ProfileRef, other.ProfileRef)
      && System.Object.Equals(DisplayName, other.DisplayName)
      && System.Object.Equals(LastPlayed, other.LastPlayed)
      && Thrift.Collections.TCollections.Equals(GameObjects, other.GameObjects)
      && System.Object.Equals(LastActionId, other.LastActionId);
  }

  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      // The six parts fold in ID order, and each null reference part adds 0 before the next
      // multiply by 397.
      hashcode = (hashcode * 397) ^ (Ref == null ? 0 : Ref.GetHashCode());
      hashcode = (hashcode * 397) ^ (ProfileRef == null ? 0 : ProfileRef.GetHashCode());
      hashcode = (hashcode * 397) ^ (DisplayName == null ? 0 : DisplayName.GetHashCode());
      hashcode = (hashcode * 397) ^ (LastPlayed == null ? 0 : LastPlayed.GetHashCode());
      hashcode = (hashcode * 397) ^ (Thrift.Collections.TCollections.GetHashCode(GameObjects));
      hashcode = (hashcode * 397) ^ (LastActionId == null ? 0 : LastActionId.GetHashCode());
    }
    return hashcode;
  }

  /// <summary>
  /// Nested structs that are null print as &lt;null&gt;, and LastActionId appears only when it is
  /// set.
  /// </summary>
  public override string ToString() {
    var __sb = new System.Text.StringBuilder("Game(");
    __sb.Append(", Ref: ");
    __sb.Append(Ref== null ? "<null>" : Ref.ToString());
    __sb.Append(", ProfileRef: ");
    __sb.Append(ProfileRef== null ? "<null>" : ProfileRef.ToString());
    __sb.Append(", DisplayName: ");
    __sb.Append(DisplayName);
    __sb.Append(", LastPlayed: ");
    __sb.Append(LastPlayed== null ? "<null>" : LastPlayed.ToString());
    __sb.Append(", GameObjects: ");
    __sb.Append(GameObjects);
    if (LastActionId != null) {
      __sb.Append(", LastActionId: ");
      __sb.Append(LastActionId);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
