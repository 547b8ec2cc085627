#if !UNITY_WSA

namespace Dalrovik.Guts.Beast.Matchmaking
{
  /// <summary>
  /// A game's entry in matchmaking: the game and its rank.
  /// </summary>
  public class Player : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public Player() {
    }

    public Dalrovik.Guts.Beast.Games.GameRef Game { get; set; }

    public int Rank { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_game = false;
      bool isset_rank = false;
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Game = new Dalrovik.Guts.Beast.Games.GameRef();
              Game.Read(iprot);
              isset_game = true;
            } else {
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Rank = iprot.ReadI32();
              isset_rank = true;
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
      if (!isset_game)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_rank)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Player");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "game";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Game.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "rank";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rank);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as Player;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(Game, other.Game)
        && System.Object.Equals(Rank, other.Rank);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (Game == null ? 0 : Game.GetHashCode());
        hashcode = (hashcode * 397) ^ (Rank.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("Player(");
      __sb.Append(", Game: ");
      __sb.Append(Game== null ? "<null>" : Game.ToString());
      __sb.Append(", Rank: ");
      __sb.Append(Rank);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}

#endif
