/*
 * Defines the ScanProfiles call for both ends of a Thrift connection. On the calling side, Client
 * writes a ScanProfiles_args struct inside a Call message and flushes it, then reads the reply
 * into a ScanProfiles_result and returns Success, throws Err, or throws TApplicationException. On
 * the serving side, Processor reads the message name, looks up its handler, decodes
 * ScanProfiles_args, passes the values to an Iface implementation and writes the
 * ScanProfiles_result back as a Reply carrying the caller's sequence id. The args and result
 * structs are the shared wire format, so both ends must agree on their field IDs and types.
 */
using System;

namespace Dalrovik.Guts.Beast.Profiles
{
  /// <summary>
  /// Service to find profiles.
  /// </summary>
  public class ProfileService {
    public interface Iface {
      /// <summary>
      /// Returns one page of the profiles that reference objectRef (an empty id matches any id),
      /// starting at cursor (null for the first page).
      /// </summary>
      global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse ScanProfiles(int pageSize, byte[] cursor, global::Dalrovik.Guts.Beast.Core.ServiceObjectRef objectRef);
      IAsyncResult Begin_ScanProfiles(AsyncCallback callback, object state, int pageSize, byte[] cursor, global::Dalrovik.Guts.Beast.Core.ServiceObjectRef objectRef);
      global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse End_ScanProfiles(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Client keeps one input and one output protocol. recv_ScanProfiles takes whatever message
    /// comes next on iprot_ and does not compare its sequence id with seqid_, so replies are
    /// matched to calls only by the order in which they are read.
    /// </summary>
    public class Client : IDisposable, Iface {
      protected Thrift.Protocol.TProtocol iprot_;
      protected Thrift.Protocol.TProtocol oprot_;
      protected int seqid_;

      private bool _IsDisposed;

      /// <summary>
      /// Uses the one protocol for both directions, so both fields then hold the same object.
      /// </summary>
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
      /// Releases both protocols only when called from Dispose, where disposing is true. With the
      /// one-protocol constructor, Dispose reaches the same object through both fields. Later calls
      /// do nothing because _IsDisposed is set at the end.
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

      public IAsyncResult Begin_ScanProfiles(AsyncCallback callback, object state, int pageSize, byte[] cursor, global::Dalrovik.Guts.Beast.Core.ServiceObjectRef objectRef)
      {
        return send_ScanProfiles(callback, state, pageSize, cursor, objectRef);
      }

      /// <summary>
      /// Completes the flush started by Begin_ScanProfiles, then blocks while reading the reply
      /// from the input protocol. It must be given the IAsyncResult that Begin_ScanProfiles
      /// returned.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse End_ScanProfiles(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_ScanProfiles();
      }

      /// <summary>
      /// The blocking form: it begins the call with no callback or state and ends it at once, so it
      /// waits for both the flush and the reply.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse ScanProfiles(int pageSize, byte[] cursor, global::Dalrovik.Guts.Beast.Core.ServiceObjectRef objectRef)
      {
        var asyncResult = Begin_ScanProfiles(null, null, pageSize, cursor, objectRef);
        return End_ScanProfiles(asyncResult);
      }

      /// <summary>
      /// Writes the call header, the arguments and the message end in that order, then starts an
      /// asynchronous flush and returns its IAsyncResult for End_ScanProfiles. A null cursor or
      /// objectRef is left out of the struct, while pageSize, an int here, is always written.
      /// </summary>
      public IAsyncResult send_ScanProfiles(AsyncCallback callback, object state, int pageSize, byte[] cursor, global::Dalrovik.Guts.Beast.Core.ServiceObjectRef objectRef)
      {
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ScanProfiles", Thrift.Protocol.TMessageType.Call, seqid_));
        ScanProfiles_args args = new ScanProfiles_args();
        args.PageSize = pageSize;
        args.Cursor = cursor;
        args.ObjectRef = objectRef;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse recv_ScanProfiles()
      {
        // An Exception message carries a TApplicationException in place of a result, such as the
        // UnknownMethod one that Processor sends for a name it does not know. Its body is read
        // through to the message end before it is thrown, so the stream is left at the next
        // message.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        ScanProfiles_result result = new ScanProfiles_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Success is checked first, so a result that holds both fields returns Success.
        // MissingResult is thrown only when neither field arrived.
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "ScanProfiles failed: unknown result");
      }

    }
    /// <summary>
    /// Processor maps method names to handler delegates. The constructor registers ScanProfiles,
    /// and each call to Process dispatches one incoming message.
    /// </summary>
    public class Processor : Thrift.TProcessor {
      public Processor(Iface iface)
      {
        iface_ = iface;
        processMap_["ScanProfiles"] = ScanProfiles_Process;
      }

      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      private Iface iface_;
      protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Returns false only when an IOException is thrown while reading, dispatching or replying.
      /// Any other exception propagates to the caller, including one thrown by the handler that is
      /// not a ServiceError.
      /// </summary>
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The unknown call's argument struct is skipped and its message ended before replying,
            // so the input stream stays at the next message. The error reply keeps the caller's
            // sequence id, and the call counts as handled, so Process returns true.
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
      /// Reads the arguments, ends the input message, then calls the Iface. A ServiceError from the
      /// Iface goes into result.Err and is sent as a normal Reply. The result is written and
      /// flushed only after the call returns.
      /// </summary>
      public void ScanProfiles_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ScanProfiles_args args = new ScanProfiles_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ScanProfiles_result result = new ScanProfiles_result();
        try {
          // PageSize is optional in ScanProfiles_args, so a call without field 1 makes .Value
          // throw InvalidOperationException before the Iface is reached. That exception is not a
          // ServiceError, so it leaves Process without any reply being written.
          result.Success = iface_.ScanProfiles(args.PageSize.Value, args.Cursor, args.ObjectRef);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("ScanProfiles", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

    /// <summary>
    /// All three arguments are optional on the wire. Read does no required-field check, and Write
    /// leaves out any argument that is null, so a null PageSize, Cursor or ObjectRef arrives as
    /// null.
    /// </summary>
    public class ScanProfiles_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public ScanProfiles_args()
      {
      }

      public int? PageSize { get; set; }

      public byte[] Cursor { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceObjectRef ObjectRef { get; set; }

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
              if (field.Type == Thrift.Protocol.TType.I32) {
                PageSize = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // The cursor travels as a Thrift string field but is read and written as raw bytes
              // with ReadBinary and WriteBinary.
              if (field.Type == Thrift.Protocol.TType.String) {
                Cursor = iprot.ReadBinary();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                ObjectRef = new global::Dalrovik.Guts.Beast.Core.ServiceObjectRef();
                ObjectRef.Read(iprot);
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ScanProfiles_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (PageSize.HasValue) {
          field.Name = "pageSize";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(PageSize.Value);
          oprot.WriteFieldEnd();
        }
        if (Cursor != null) {
          field.Name = "cursor";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteBinary(Cursor);
          oprot.WriteFieldEnd();
        }
        if (ObjectRef != null) {
          field.Name = "objectRef";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          ObjectRef.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as ScanProfiles_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        // Cursor is compared with TCollections.Equals, so two arrays with the same bytes match;
        // Object.Equals on byte arrays would compare only references.
        return global::System.Object.Equals(PageSize, other.PageSize)
          && Thrift.Collections.TCollections.Equals(Cursor, other.Cursor)
          && global::System.Object.Equals(ObjectRef, other.ObjectRef);
      }

      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          // An int? hashes as its value, so a PageSize of 10 contributes 10 before the next two
          // multiplications by 397.
          hashcode = (hashcode * 397) ^ ((!PageSize.HasValue) ? 0 : PageSize.GetHashCode());
          hashcode = (hashcode * 397) ^ Thrift.Collections.TCollections.GetHashCode(Cursor);
          hashcode = (hashcode * 397) ^ ((ObjectRef == null) ? 0 : ObjectRef.GetHashCode());
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("ScanProfiles_args(");
        bool __first = true;
        if (PageSize.HasValue) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("PageSize: ");
          __sb.Append(PageSize);
        }
        if (Cursor != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Cursor: ");
          // Appending the byte array adds its type name, not its contents.
          __sb.Append(Cursor);
        }
        if (ObjectRef != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ObjectRef: ");
          __sb.Append(ObjectRef== null ? "<null>" : ObjectRef.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// The reply body: field 0 holds the response and field 1 the ServiceError. Write sends at most
    /// one of them, with Success taking precedence, and sends an empty struct if neither is set.
    /// </summary>
    public class ScanProfiles_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public ScanProfiles_result()
      {
      }

      public global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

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
                Success = new global::Dalrovik.Guts.Beast.Profiles.ScanProfilesResponse();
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
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ScanProfiles_result");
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

      public override bool Equals(object that) {
        var other = that as ScanProfiles_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Unlike the other hashes here, this one adds rather than XORs, and a null field is skipped
      /// without a multiplication. So a result with only an Err of hash e hashes to e, the same as
      /// a result with only a Success of hash e.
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
        var __sb = new System.Text.StringBuilder("ScanProfiles_result(");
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
