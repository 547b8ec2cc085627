#if !UNITY_WSA

namespace Dalrovik.Guts.Beast.Matchmaking
{

  public class MatchmakingRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public MatchmakingRequest()
    {
    }

    public MatchmakingRequest(int rankStart, int rankEnd, int limit) : this()
    {
      this.RankStart = rankStart;
      this.RankEnd = rankEnd;
      this.Limit = limit;
    }

    public int RankStart { get; set; }

    public int RankEnd { get; set; }

    public int Limit { get; set; }

    public byte[] ResultsCursor { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_rankStart = false;
      bool isset_rankEnd = false;
      bool isset_limit = false;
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              RankStart = iprot.ReadI32();
              isset_rankStart = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RankEnd = iprot.ReadI32();
              isset_rankEnd = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Limit = iprot.ReadI32();
              isset_limit = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              ResultsCursor = iprot.ReadBinary();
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
      if (!isset_rankStart)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_rankEnd)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_limit)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MatchmakingRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "rankStart";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RankStart);
      oprot.WriteFieldEnd();
      field.Name = "rankEnd";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RankEnd);
      oprot.WriteFieldEnd();
      field.Name = "limit";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Limit);
      oprot.WriteFieldEnd();
      if (ResultsCursor != null) {
        field.Name = "resultsCursor";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBinary(ResultsCursor);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as MatchmakingRequest;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(RankStart, other.RankStart)
        && System.Object.Equals(RankEnd, other.RankEnd)
        && System.Object.Equals(Limit, other.Limit)
        && System.Object.Equals(ResultsCursor, other.ResultsCursor);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked
      {
        hashcode = (hashcode * 397) ^ RankStart.GetHashCode();
        hashcode = (hashcode * 397) ^ RankEnd.GetHashCode();
        hashcode = (hashcode * 397) ^ Limit.GetHashCode();
        hashcode = (hashcode * 397) ^ (ResultsCursor== null ? 0 : ResultsCursor.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new System.Text.StringBuilder("MatchmakingRequest(");
      __sb.Append(", RankStart: ");
      __sb.Append(RankStart);
      __sb.Append(", RankEnd: ");
      __sb.Append(RankEnd);
      __sb.Append(", Limit: ");
      __sb.Append(Limit);
      if (ResultsCursor != null) {
        __sb.Append(", ResultsCursor: ");
        __sb.Append(ResultsCursor);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

#endif
