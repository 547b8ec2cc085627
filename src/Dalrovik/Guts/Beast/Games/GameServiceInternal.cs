/*
 * Carries the LinkGame remote call over Thrift protocols, with a calling side, a serving side and
 * the two message structs that pass between them. Client writes a Call message holding a
 * LinkGame_args, flushes it asynchronously, then reads a LinkGame_result and turns it into a
 * return value or a thrown exception. Processor reads the incoming message name, looks up its
 * handler in a name-keyed map, decodes the arguments and calls the Iface implementation. It then
 * writes a Reply holding either the result or the ServiceError the implementation threw. Both
 * sides must agree on field IDs: 1 and 2 for the arguments, 0 for the success list and 1 for the
 * error.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dalrovik.Guts.Beast.Games
{
public class GameServiceInternal {
  public GameServiceInternal () {
  }


  /// <summary>
  /// Once constructed, the client owns both protocols: an explicit Dispose disposes each non-null
  /// one.
  /// </summary>
  public class Client : IDisposable, GameServiceInternal.Iface {
    protected Thrift.Protocol.TProtocol iprot_;
    protected Thrift.Protocol.TProtocol oprot_;
    /// <summary>
    /// Sequence ID written into the header of each outgoing Call message.
    /// </summary>
    protected int seqid_;

    /// <summary>
    /// Uses one protocol object for both directions, so requests and replies share a single
    /// transport.
    /// </summary>
    public Client (Thrift.Protocol.TProtocol prot) : this (prot, prot) {
    }


    public Client (
    Thrift.Protocol.TProtocol iprot, 
    Thrift.Protocol.TProtocol oprot)
    {
      iprot_ = iprot;
      oprot_ = oprot;
    }


    public Thrift.Protocol.TProtocol InputProtocol {
      get {
        return iprot_;
      }
    }


    public Thrift.Protocol.TProtocol OutputProtocol {
      get {
        return oprot_;
      }
    }


    #region " IDisposable Support "
    // To detect redundant calls to IDisposable
    private bool _IsDisposed;


    // IDisposable
    public void Dispose()
    {
      Dispose(true);
    }
    

    // IDisposable
    protected virtual void Dispose( bool disposing)
    {
      // The flag makes later calls skip protocol disposal, so repeated Dispose calls release
      // nothing further.
      if (!_IsDisposed)
      {
        // Only the explicit path, where disposing is true, releases the protocols; a false call
        // just marks the client disposed.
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
      // Set even when disposing is false, so a later Dispose(true) will not release the protocols.
      _IsDisposed = true;
    }
    #endregion



    /// <summary>
    /// Returns without waiting: the request is fully serialized before this returns, and only the
    /// flush runs asynchronously.
    /// </summary>
    public IAsyncResult Begin_LinkGame(AsyncCallback callback, object state, GameRef dst, List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> toLink)
    {
      return send_LinkGame(callback, state, dst, toLink);
    }

    /// <summary>
    /// Expects the IAsyncResult from Begin_LinkGame on this client. It waits for the flush to
    /// finish before reading, so the reply is never read before the request has gone out.
    /// </summary>
    public System.Collections.Generic.List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> End_LinkGame(IAsyncResult asyncResult)
    {
      oprot_.Transport.EndFlush(asyncResult);
      return recv_LinkGame();
    }

    /// <summary>
    /// Begins with no callback or state, then blocks in End_LinkGame until the flush completes and
    /// the reply has been read.
    /// </summary>
    public System.Collections.Generic.List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> LinkGame(GameRef dst, List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> toLink)
    {
      IAsyncResult asyncResult = Begin_LinkGame(null, null, dst, toLink);
      return End_LinkGame(asyncResult);
    }

    /// <summary>
    /// Writes the message header, the args struct and the message end in that order. The header
    /// carries the method name, which the server's Processor uses to find its handler.
    /// </summary>
    public IAsyncResult send_LinkGame(AsyncCallback callback, object state, GameRef dst, List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> toLink)
    {
      oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("LinkGame", Thrift.Protocol.TMessageType.Call, seqid_));
      var args = new LinkGame_args();
      args.Dst = dst;
      args.ToLink = toLink;
      args.Write(oprot_);
      oprot_.WriteMessageEnd();
      return oprot_.Transport.BeginFlush(callback, state);
    }

    public System.Collections.Generic.List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> recv_LinkGame()
    {
      var msg = iprot_.ReadMessageBegin();
      // A server-level failure arrives as a TApplicationException in place of the result struct;
      // the message end is still read before throwing so the stream stays aligned for the next
      // reply.
      if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
        var x = Thrift.TApplicationException.Read(iprot_);
        iprot_.ReadMessageEnd();
        throw x;
      }
      var result = new LinkGame_result();
      result.Read(iprot_);
      iprot_.ReadMessageEnd();
      // Success takes priority over Err: a non-null list is returned even if Err was also set, and
      // an empty list is non-null, so it is returned too.
      if (result.Success != null) {
        return result.Success;
      }
      if (result.Err != null) {
        throw result.Err;
      }
      // Reached when neither field was present, for example a reply struct that holds only the
      // stop marker.
      throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "LinkGame failed: unknown result");
    }

  }


  /// <summary>
  /// Dispatches each incoming message by its name to a handler function; LinkGame is the only
  /// registered name.
  /// </summary>
  public class Processor : Thrift.TProcessor {
    public Processor(Iface iface)
    {
      iface_ = iface;
      // Any other method needs an entry in this map; names without one get an UnknownMethod
      // exception reply.
      processMap_["LinkGame"] = LinkGame_Process;
    }

    protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
    private Iface iface_;
    protected Dictionary<string, ProcessFunction> processMap_ = new Dictionary<string, ProcessFunction>();

    /// <summary>
    /// Handles exactly one message per call. It returns false only on IOException; any other
    /// exception escapes to the caller.
    /// </summary>
    public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      try
      {
        var msg = iprot.ReadMessageBegin();
        ProcessFunction fn;
        // TryGetValue leaves fn null for an unknown name, which selects the error branch below.
        processMap_.TryGetValue(msg.Name, out fn);
        if (fn == null) {
          // The unknown call's whole argument struct is skipped, so the input stream ends up
          // positioned at the next message.
          Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
          iprot.ReadMessageEnd();
          var x = new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '"+msg.Name+"'");
          // The error reply reuses the request's name and sequence ID so the caller can match it
          // to its call.
          oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
          x.Write(oprot);
          oprot.WriteMessageEnd();
          oprot.Transport.Flush();
          // Returns true because the connection stays usable, even though this call failed.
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
    /// Only ServiceError is turned into a reply field. Any other exception from the implementation
    /// propagates out of Process, and no reply is written.
    /// </summary>
    public void LinkGame_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
      var args = new LinkGame_args();
      args.Read(iprot);
      // The request is fully consumed before the implementation runs, whether or not that call
      // succeeds.
      iprot.ReadMessageEnd();
      var result = new LinkGame_result();
      try 
      {
        result.Success = iface_.LinkGame(args.Dst, args.ToLink);
      }
      catch(Dalrovik.Guts.Beast.Core.ServiceError err) 
      {
        result.Err = err;
      }
      // The reply carries the request's seqid, not the client's own counter.
      oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("LinkGame", Thrift.Protocol.TMessageType.Reply, seqid)); 
      result.Write(oprot);
      oprot.WriteMessageEnd();
      oprot.Transport.Flush();
    }
  }


  /// <summary>
  /// Both fields are optional on the wire: Write skips a null field, and Read leaves a field null
  /// when it is absent.
  /// </summary>
  public class LinkGame_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    public LinkGame_args() {
    }

    public GameRef Dst { get; set; }

    public List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> ToLink { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        var field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Fields are matched by ID, not by name. An expected ID with the wrong type, or an unknown
        // ID, is skipped, so extra fields from a sender do not break decoding.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Dst = new GameRef();
              Dst.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is created before its header is read, so a zero-count list yields an
                // empty, non-null ToLink.
                ToLink = new List<Dalrovik.Guts.Beast.Core.ServiceObjectRef>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  Dalrovik.Guts.Beast.Core.ServiceObjectRef _elem3 = new Dalrovik.Guts.Beast.Core.ServiceObjectRef();
                  _elem3.Read(iprot);
                  ToLink.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      var struc = new Thrift.Protocol.TStruct("LinkGame_args");
      oprot.WriteStructBegin(struc);
      // A single TField instance is reused, so name, type and ID are all reset before each
      // WriteFieldBegin.
      var field = new Thrift.Protocol.TField();
      if (Dst != null) {
        field.Name = "dst";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Dst.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ToLink != null) {
        field.Name = "toLink";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, ToLink.Count));
          foreach (Dalrovik.Guts.Beast.Core.ServiceObjectRef _iter4 in ToLink)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override bool Equals(object that) {
      var other = that as LinkGame_args;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((Dst == other.Dst) || ((Dst != null) && (Dst.Equals(other.Dst))))
        && ((ToLink == other.ToLink) || ((ToLink != null) && (ToLink.Equals(other.ToLink))));
    }

    /// <summary>
    /// Multiply-then-XOR by 397 mixes the field hashes in order, and unchecked lets the product
    /// wrap instead of throwing. Example: Dst hash 5 and ToLink null give (0*397^5)*397^0 = 1985.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        hashcode = (hashcode * 397) ^ (Dst == null ? 0 : Dst.GetHashCode());
        hashcode = (hashcode * 397) ^ (ToLink == null ? 0 : ToLink.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LinkGame_args(");
      bool __first = true;
      if (Dst != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Dst: ");
        __sb.Append(Dst== null ? "<null>" : Dst.ToString());
      }
      if (ToLink != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("ToLink: ");
        __sb.Append(ToLink);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }


  /// <summary>
  /// Holds either the success list (field 0) or the ServiceError (field 1), as read by
  /// Client.recv_LinkGame.
  /// </summary>
  public class LinkGame_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public LinkGame_result() {
    }

    public List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> Success { get; set; }

    public Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        var field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 0:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Success = new List<Dalrovik.Guts.Beast.Core.ServiceObjectRef>();
                Thrift.Protocol.TList _list5 = iprot.ReadListBegin();
                for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
                {
                  Dalrovik.Guts.Beast.Core.ServiceObjectRef _elem7 = new Dalrovik.Guts.Beast.Core.ServiceObjectRef();
                  _elem7.Read(iprot);
                  Success.Add(_elem7);
                }
                iprot.ReadListEnd();
              }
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
      var struc = new Thrift.Protocol.TStruct("LinkGame_result");
      oprot.WriteStructBegin(struc);
      var field = new Thrift.Protocol.TField();

      // At most one field is written: when Success is set, Err is left out even if it is non-null.
      if (Success != null) {
        field.Name = "Success";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 0;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
          foreach (Dalrovik.Guts.Beast.Core.ServiceObjectRef _iter8 in Success)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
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
      var other = that as LinkGame_result;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((Success == other.Success) || ((Success != null) && (Success.Equals(other.Success))))
        && ((Err == other.Err) || ((Err != null) && (Err.Equals(other.Err))));
    }

    /// <summary>
    /// Null fields are skipped rather than mixed in as zero. Example: Success null and Err hash 7
    /// give 0*397^7 = 7.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 0;
      unchecked {
        if (Success != null)
          hashcode = (hashcode * 397) ^ (Success == null ? 0 : Success.GetHashCode());
        if (Err != null)
          hashcode = (hashcode * 397) ^ (Err == null ? 0 : Err.GetHashCode());
      }
      return hashcode;
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LinkGame_result(");
      bool __first = true;
      if (Success != null) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success);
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


  /// <summary>
  /// Implemented by Client and by the handler passed to Processor; Processor only calls the
  /// synchronous LinkGame.
  /// </summary>
  public interface Iface {
    System.Collections.Generic.List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> LinkGame(GameRef dst, List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> toLink);
    IAsyncResult Begin_LinkGame(AsyncCallback callback, object state, GameRef dst, List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> toLink);
    System.Collections.Generic.List<Dalrovik.Guts.Beast.Core.ServiceObjectRef> End_LinkGame(IAsyncResult asyncResult);
  }


}
}
