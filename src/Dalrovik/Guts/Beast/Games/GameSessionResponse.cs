/*
 * Serializes a profile session response (field 1) together with a Game (field 2) as one Thrift
 * struct. Both fields are required. Read throws INVALID_DATA if either one is missing once the
 * stop marker is reached, and Write sends both without null checks, so each must be set before
 * writing.
 */
using System.Text;

namespace Dalrovik.Guts.Beast.Games
{
public class GameSessionResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
{
  public GameSessionResponse() {
  }

  public GameSessionResponse(Dalrovik.Guts.Beast.Profiles.SessionResponse profileSession, Game game) : this() {
    this.ProfileSession = profileSession;
    this.Game = game;
  }

  public Dalrovik.Guts.Beast.Profiles.SessionResponse ProfileSession { get; set; }

  public Game Game { get; set; }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    // These flags record what arrived on the wire. A field counts as present only if it came with
    // the struct type; a field of another type is skipped and leaves its flag false.
    bool isset_ProfileSession = false;
    bool isset_Game = false;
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
          if (field.Type == Thrift.Protocol.TType.Struct) {
            ProfileSession = new Dalrovik.Guts.Beast.Profiles.SessionResponse();
            ProfileSession.Read(iprot);
            isset_ProfileSession = true;
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Game = new Game();
            Game.Read(iprot);
            isset_Game = true;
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
    // The checks run only after the whole struct has been consumed, so the stream stays aligned
    // even when one of them throws.
    if (!isset_ProfileSession)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    if (!isset_Game)
      throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    var struc = new Thrift.Protocol.TStruct("GameSessionResponse");
    oprot.WriteStructBegin(struc);
    var field = new Thrift.Protocol.TField();
    field.Name = "profileSession";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    // ProfileSession and Game must both be non-null here, because neither is checked before it is
    // written.
    ProfileSession.Write(oprot);
    oprot.WriteFieldEnd();
    field.Name = "game";
    field.Type = Thrift.Protocol.TType.Struct;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    Game.Write(oprot);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override bool Equals(object that) {
    var other = that as GameSessionResponse;
    if (other == null) return false;
    if (ReferenceEquals(this, other)) return true;
    return ((ProfileSession == other.ProfileSession) || ((ProfileSession != null) && (ProfileSession.Equals(other.ProfileSession))))
      && ((Game == other.Game) || ((Game != null) && (Game.Equals(other.Game))));
  }

  /// <summary>
  /// Both fields are hashed without null guards, so hashing requires both to be set; equal pairs
  /// give equal hashes through the same multiply-XOR by 397.
  /// </summary>
  public override int GetHashCode() {
    int hashcode = 0;
    unchecked {
      hashcode = (hashcode * 397) ^ (ProfileSession.GetHashCode());
      hashcode = (hashcode * 397) ^ (Game.GetHashCode());
    }
    return hashcode;
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GameSessionResponse(");
    __sb.Append(", ProfileSession: ");
    // A null field prints as <null> instead of throwing.
    __sb.Append(ProfileSession== null ? "<null>" : ProfileSession.ToString());
    __sb.Append(", Game: ");
    __sb.Append(Game== null ? "<null>" : Game.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
