/*
 * Implements the Login call of the accounts service over Thrift, for both sides. On the client,
 * Client writes a Login_args message holding the LoginRequest to its output protocol, flushes it,
 * then reads a Login_result from its input protocol and returns its AuthResponse or throws its
 * ServiceError. On the server, Processor reads a message header and dispatches Login to
 * Login_Process. Login_Process calls the Iface handler and writes a reply carrying either the
 * response or the ServiceError. Login_args and Login_result are the structs that carry the call's
 * parameters and its outcome on the wire.
 */
using System;

namespace Dalrovik.Guts.Beast.Accounts
{
  /// <summary>
  /// Service to log accounts in.
  /// </summary>
  public class AccountService {
    /// <summary>
    /// Client implements this for callers, and Processor calls a server-side implementation; the
    /// Begin/End pair splits a call into sending with an asynchronous flush and reading the reply.
    /// </summary>
    public interface Iface {
      /// <summary>
      /// Logs in every account of the request and returns each with its auth token.
      /// </summary>
      global::Dalrovik.Guts.Beast.Accounts.AuthResponse Login(global::Dalrovik.Guts.Beast.Accounts.LoginRequest request);
      IAsyncResult Begin_Login(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Accounts.LoginRequest request);
      global::Dalrovik.Guts.Beast.Accounts.AuthResponse End_Login(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Every call on one client shares the same two protocols, so each call's write and the read of
    /// its reply pair up in order.
    /// </summary>
    public class Client : IDisposable, Iface {
      protected Thrift.Protocol.TProtocol iprot_;
      protected Thrift.Protocol.TProtocol oprot_;
      protected int seqid_;

      /// <summary>
      /// Set by the first Dispose, so the protocols are disposed at most once.
      /// </summary>
      private bool _IsDisposed;

      public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
      {
      }

      public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }

      public Thrift.Protocol.TProtocol InputProtocol
      {
        get
        {
          return iprot_;
        }
      }

      public Thrift.Protocol.TProtocol OutputProtocol
      {
        get
        {
          return oprot_;
        }
      }

      #region " IDisposable Support "
      // IDisposable
      public void Dispose()
      {
        Dispose(true);
      }

      /// <summary>
      /// Disposes both protocols only when the first call has disposing true; either kind of call
      /// marks the client disposed, so later calls do nothing.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
        if (!_IsDisposed)
        {
          if (disposing)
          {
            if (iprot_ != null)
            {
              ((IDisposable)iprot_).Dispose();
            }
            if (oprot_ != null)
            {
              ((IDisposable)oprot_).Dispose();
            }
          }
        }
        _IsDisposed = true;
      }
      #endregion

      public IAsyncResult Begin_Login(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Accounts.LoginRequest request)
      {
        return send_Login(callback, state, request);
      }

      /// <summary>
      /// Finishes the flush that Begin_Login started, then reads the reply from the input protocol;
      /// each Begin_Login needs exactly one End_Login to take its reply.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Accounts.AuthResponse End_Login(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_Login();
      }

      /// <summary>
      /// Begins with no callback or state and ends at once, so it returns only once the reply has
      /// been read or an exception has been thrown.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Accounts.AuthResponse Login(global::Dalrovik.Guts.Beast.Accounts.LoginRequest request)
      {
        var asyncResult = Begin_Login(null, null, request);
        return End_Login(asyncResult);
      }

      /// <summary>
      /// Writes the whole call, which is a header with the name Login, type Call and seqid_, then
      /// Login_args, then the message end, and then starts the flush; AccountsService calls this
      /// directly and reads the reply later through recv_Login.
      /// </summary>
      public IAsyncResult send_Login(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Accounts.LoginRequest request)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("Login", Thrift.Protocol.TMessageType.Call, seqid_));
        Login_args args = new Login_args();
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      /// <summary>
      /// Reads one reply. An Exception-type message is read as a TApplicationException and thrown.
      /// Otherwise the Login_result is read: Success is returned if set, else Err is thrown, else a
      /// MissingResult exception is thrown. For example, a reply holding only an Err with a Reason
      /// throws that ServiceError to the caller.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Accounts.AuthResponse recv_Login()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          // Ends the message before throwing, so the input protocol is left at the start of the
          // next message.
          iprot_.ReadMessageEnd();
          throw x;
        }
        Login_result result = new Login_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Success is checked before Err, so a result with both set returns the response.
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "Login failed: unknown result");
      }

    }
    /// <summary>
    /// Server side: maps method names to handler functions and answers one incoming message per
    /// Process call.
    /// </summary>
    public class Processor : Thrift.TProcessor {
      public Processor(Iface iface)
      {
        iface_ = iface;
        // This is the only entry the constructor adds, so any other method name gets an
        // UnknownMethod reply.
        processMap_["Login"] = Login_Process;
      }

      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      private Iface iface_;
      protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Returns false only when an IOException ends the exchange. It returns true after a
      /// dispatched call or an unknown-method reply, and any other exception passes to the caller.
      /// </summary>
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // Skips the unknown call's argument struct and ends the message to keep the input
            // aligned. It then replies with an Exception message that carries the same name and
            // sequence id.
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

      /// <summary>
      /// Reads the args and calls the handler, then writes a Reply with the caller's seqid. A
      /// ServiceError from the handler goes into Err, while any other exception escapes without a
      /// reply being written.
      /// </summary>
      public void Login_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        Login_args args = new Login_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        Login_result result = new Login_result();
        try {
          result.Success = iface_.Login(args.Request);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("Login", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

    /// <summary>
    /// Parameters of a Login call: field 1 holds the LoginRequest struct.
    /// </summary>
    public class Login_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public Login_args()
      {
      }

      public global::Dalrovik.Guts.Beast.Accounts.LoginRequest Request { get; set; }

      /// <summary>
      /// Reads fields until Stop. A struct in field 1 becomes a fresh LoginRequest, while field 1
      /// of another type and any unknown id are skipped, so Request stays null when the message
      /// lacks it.
      /// </summary>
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
                Request = new global::Dalrovik.Guts.Beast.Accounts.LoginRequest();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Login_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // A null Request is left out, so the reader sees only Stop and its Request stays null.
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

      /// <summary>
      /// Two args are equal when their Requests are equal by Object.Equals, and two null Requests
      /// count as equal.
      /// </summary>
      public override bool Equals(object that) {
        var other = that as Login_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Request, other.Request);
      }

      /// <summary>
      /// Starts from 0, so the result is just the Request's hash, or 0 when Request is null.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((Request == null) ? 0 : Request.GetHashCode());
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("Login_args(");
        bool __first = true;
        if (Request != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Outcome of a Login call: field 0 holds the AuthResponse on success, and field 1 holds the
    /// ServiceError.
    /// </summary>
    public class Login_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public Login_result()
      {
      }

      public global::Dalrovik.Guts.Beast.Accounts.AuthResponse Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads a struct in field 0 into Success and a struct in field 1 into Err, and skips
      /// anything else; an empty result leaves both null, which recv_Login turns into a
      /// MissingResult error.
      /// </summary>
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
                Success = new global::Dalrovik.Guts.Beast.Accounts.AuthResponse();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Login_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        // Writes at most one field: Success when it is set, otherwise Err, so a result with both
        // set sends only Success.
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

      public override bool Equals(object that) {
        var other = that as Login_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Multiplies by 397 and adds each set member's hash. For example, Success hash 5 and Err
      /// hash 2 give 5 * 397 + 2 = 1987, and a result with neither set hashes to 0.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("Login_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

  }
}
