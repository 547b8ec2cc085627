#if !UNITY_WSA

namespace Dalrovik.Guts.Beast.GoogleAPI
{
  /// <summary>
  /// The worksheet to read, by the id of its file.
  /// </summary>
  public class GetWorksheetRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GetWorksheetRequest() {
    }

    public string FileId { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_fileId = false;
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
              FileId = iprot.ReadString();
              isset_fileId = true;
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
      if (!isset_fileId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetWorksheetRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "fileId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FileId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as GetWorksheetRequest;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return System.Object.Equals(FileId, other.FileId);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (FileId == null ? 0 : FileId.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      var __sb = new System.Text.StringBuilder("GetWorksheetRequest(");
      __sb.Append(", FileId: ");
      __sb.Append(FileId);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}

#endif
