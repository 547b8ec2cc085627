#if !UNITY_WSA

namespace Dalrovik.Guts.Beast.GoogleAPI
{

  public class GetWorksheetResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GetWorksheetResponse()
    {
    }

    public GetWorksheetResponse(string title, System.Collections.Generic.Dictionary<string, string> sheets, Dalrovik.Guts.Beast.Core.Timestamp lastModified) : this()
    {
      this.Title = title;
      this.Sheets = sheets;
      this.LastModified = lastModified;
    }

    public string Title { get; set; }

    public System.Collections.Generic.Dictionary<string, string> Sheets { get; set; }

    public Dalrovik.Guts.Beast.Core.Timestamp LastModified { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_title = false;
      bool isset_sheets = false;
      bool isset_lastModified = false;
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
              Title = iprot.ReadString();
              isset_title = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                Sheets = new System.Collections.Generic.Dictionary<string, string>();
                Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  string _key2;
                  string _val3;
                  _key2 = iprot.ReadString();
                  _val3 = iprot.ReadString();
                  Sheets[_key2] = _val3;
                }
                iprot.ReadMapEnd();
              }
              isset_sheets = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              LastModified = new Dalrovik.Guts.Beast.Core.Timestamp();
              LastModified.Read(iprot);
              isset_lastModified = true;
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
      if (!isset_title)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_sheets)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_lastModified)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetWorksheetResponse");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "title";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
      field.Name = "sheets";
      field.Type = Thrift.Protocol.TType.Map;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.String, Sheets.Count));
        foreach (string _iter4 in Sheets.Keys)
        {
          oprot.WriteString(_iter4);
          oprot.WriteString(Sheets[_iter4]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "lastModified";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      LastModified.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as GetWorksheetResponse;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Title, other.Title)
        && Thrift.Collections.TCollections.Equals(Sheets, other.Sheets)
        && System.Object.Equals(LastModified, other.LastModified);
    }

    public override int GetHashCode()
    {
      int hashcode = 0;
      unchecked
      {
        hashcode = (hashcode * 397) ^ Title.GetHashCode();
        hashcode = (hashcode * 397) ^ Thrift.Collections.TCollections.GetHashCode(Sheets);
        hashcode = (hashcode * 397) ^ LastModified.GetHashCode();
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new System.Text.StringBuilder("GetWorksheetResponse(");
      __sb.Append("Title: ");
      __sb.Append(Title);
      __sb.Append(", Sheets: ");
      __sb.Append(Sheets);
      __sb.Append(", LastModified: ");
      __sb.Append(LastModified== null ? "<null>" : LastModified.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }
  }


  /// <summary>
  /// Google API
  /// </summary>
public class GoogleAPIService {
  /// <summary>
/// Google API
/// </summary>
public class Client : System.IDisposable,
        GoogleAPIService.Iface   {
    public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
    {
    }

    public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      iprot_ = iprot;
      oprot_ = oprot;
    }

    protected Thrift.Protocol.TProtocol iprot_;
    protected Thrift.Protocol.TProtocol oprot_;
    protected int seqid_;

    public Thrift.Protocol.TProtocol InputProtocol
    {
      get { return iprot_; }
    }
    public Thrift.Protocol.TProtocol OutputProtocol
    {
      get { return oprot_; }
    }


    #region " IDisposable Support "
    private bool _IsDisposed;

    // IDisposable
    public void Dispose()
    {
      Dispose(true);
    }
    

    protected virtual void Dispose(bool disposing)
    {
      if (!_IsDisposed)
      {
        if (disposing)
        {
          if (iprot_ != null)
          {
            ((System.IDisposable)iprot_).Dispose();
          }
          if (oprot_ != null)
          {
            ((System.IDisposable)oprot_).Dispose();
          }
        }
      }
      _IsDisposed = true;
    }
    #endregion





    public System.IAsyncResult Begin_StatusCheck(System.AsyncCallback callback, object state)
    {
      return send_StatusCheck(callback, state);
    }

    public void End_StatusCheck(System.IAsyncResult asyncResult)
    {
      oprot_.Transport.EndFlush(asyncResult);
      recv_StatusCheck();
    }

    public void StatusCheck()
    {
      System.IAsyncResult asyncResult = Begin_StatusCheck(null, null);
      End_StatusCheck(asyncResult);
    }

    public System.IAsyncResult send_StatusCheck(System.AsyncCallback callback, object state)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("StatusCheck", Thrift.Protocol.TMessageType.Call, seqid_));
      var args = new StatusCheck_args();
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      return oprot_.Transport.BeginFlush(callback, state);
    }

    public void recv_StatusCheck()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new StatusCheck_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.Err != null) {
        throw result.Err;
      }
      return;
    }

    public System.IAsyncResult Begin_GetWorksheet(System.AsyncCallback callback, object state, GetWorksheetRequest request)
    {
      return send_GetWorksheet(callback, state, request);
    }

    public GetWorksheetResponse End_GetWorksheet(System.IAsyncResult asyncResult)
    {
      oprot_.Transport.EndFlush(asyncResult);
      return recv_GetWorksheet();
    }

    public GetWorksheetResponse GetWorksheet(GetWorksheetRequest request)
    {
      System.IAsyncResult asyncResult = Begin_GetWorksheet(null, null, request);
      return End_GetWorksheet(asyncResult);
    }

    public System.IAsyncResult send_GetWorksheet(System.AsyncCallback callback, object state, GetWorksheetRequest request)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetWorksheet", Thrift.Protocol.TMessageType.Call, seqid_));
      var args = new GetWorksheet_args();
      args.Request = request;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      return oprot_.Transport.BeginFlush(callback, state);
    }

    public GetWorksheetResponse recv_GetWorksheet()
    {
      Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new GetWorksheet_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      if (result.Success != null) {
        return result.Success;
      }
      if (result.Err != null) {
        throw result.Err;
      }
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetWorksheet failed: unknown result");
    }

  }
  /// <summary>
/// Google API
/// </summary>
public class Processor : Thrift.TProcessor {
    public Processor(GoogleAPIService.Iface iface)
    {
      iface_ = iface;
      processMap_["StatusCheck"] = StatusCheck_Process;
      processMap_["GetWorksheet"] = GetWorksheet_Process;
    }

    protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
    private GoogleAPIService.Iface iface_;
    protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

    public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      try
      {
        Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
        ProcessFunction fn;
        processMap_.TryGetValue(msg.Name, out fn);
        if (fn == null) {
          Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
          iprot.ReadMessageEnd();
          Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
          x.Write(oprot);
          oprot.WriteMessageEnd();
          oprot.Transport.Flush();
          return true;
        }
        fn(msg.SeqID, iprot, oprot);
      }
      catch (System.IO.IOException)
      {
        return false;
      }
      return true;
    }

    public void StatusCheck_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      var args = new StatusCheck_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      var result = new StatusCheck_result();
      try
      {
        iface_.StatusCheck();
      }
      catch (Dalrovik.Guts.Beast.Core.ServiceError err) {
        result.Err = err;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("StatusCheck", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

    public void GetWorksheet_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      var args = new GetWorksheet_args();
      args.Read(iprot);
      iprot.ReadMessageEnd();
      var result = new GetWorksheet_result();
      try
      {
        result.Success = iface_.GetWorksheet(args.Request);
      }
      catch (Dalrovik.Guts.Beast.Core.ServiceError err) {
        result.Err = err;
      }
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetWorksheet", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }

  }


  public class StatusCheck_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public StatusCheck_args()
    {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StatusCheck_args");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as StatusCheck_args;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return true;
    }

    public override int GetHashCode() {
      int hashcode = 0;
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new System.Text.StringBuilder("StatusCheck_args(");
      __sb.Append(")");
      return __sb.ToString();
    }
  }


  public class StatusCheck_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public StatusCheck_result()
    {
    }

    public Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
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
              Err = new Dalrovik.Guts.Beast.Core.ServiceError();
              Err.Read(iprot);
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
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StatusCheck_result");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Err != null) {
        field.Name = "Err";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Err.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as StatusCheck_result;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Err, other.Err);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked
      {
        hashcode = (hashcode * 397) ^ (Err== null ? 0 : Err.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new System.Text.StringBuilder("StatusCheck_result(");
      bool __first = true;
      if (Err != null)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Err: ");
        __sb.Append(Err== null ? "<null>" : Err.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }


  public class GetWorksheet_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GetWorksheet_args()
    {
    }

    public GetWorksheetRequest Request { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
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
              Request = new GetWorksheetRequest();
              Request.Read(iprot);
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
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetWorksheet_args");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Request != null) {
        field.Name = "request";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Request.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as GetWorksheet_args;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Request, other.Request);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked
      {
        hashcode = (hashcode * 397) ^ (Request== null ? 0 : Request.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new System.Text.StringBuilder("GetWorksheet_args(");
      bool __first = true;
      if (Request != null)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Request: ");
        __sb.Append(Request== null ? "<null>" : Request.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }


  public class GetWorksheet_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public GetWorksheet_result()
    {
    }

    public GetWorksheetResponse Success { get; set; }

    public Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 0:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Success = new GetWorksheetResponse();
              Success.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Err = new Dalrovik.Guts.Beast.Core.ServiceError();
              Err.Read(iprot);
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
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetWorksheet_result");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();

      if (Success != null) {
        field.Name = "Success";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 0;
        oprot.WriteFieldBegin(field);
        Success.Write(oprot);
        oprot.WriteFieldEnd();
      } else if (Err != null) {
        field.Name = "Err";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Err.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that)
    {
      var other = that as GetWorksheet_result;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;
      return System.Object.Equals(Success, other.Success)
        && System.Object.Equals(Err, other.Err);
    }

    public override int GetHashCode() {
      int hashcode = 0;
      unchecked
      {
        hashcode = (hashcode * 397) ^ (Success== null ? 0 : Success.GetHashCode());
        hashcode = (hashcode * 397) ^ (Err== null ? 0 : Err.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new System.Text.StringBuilder("GetWorksheet_result(");
      bool __first = true;
      if (Success != null)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success== null ? "<null>" : Success.ToString());
      }
      if (Err != null)
      {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Err: ");
        __sb.Append(Err== null ? "<null>" : Err.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }



  public interface Iface  {
    void StatusCheck();
    System.IAsyncResult Begin_StatusCheck(System.AsyncCallback callback, object state);
    void End_StatusCheck(System.IAsyncResult asyncResult);
    GetWorksheetResponse GetWorksheet(GetWorksheetRequest request);
    System.IAsyncResult Begin_GetWorksheet(System.AsyncCallback callback, object state, GetWorksheetRequest request);
    GetWorksheetResponse End_GetWorksheet(System.IAsyncResult asyncResult);
  }
}
}

#endif
