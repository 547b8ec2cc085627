using System;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Platform.Coroutines;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// The concrete Request class which is handed back to the outside world.  This is the mutable host for the immutable
  /// ServiceRequest.
  /// 
  /// The one notable interface in here is the return channel for when a message returns and the persuit can be finished.
  /// 
  /// One would think a BasicRoutineWithResult would be a decent base for the Request, but it's precluded by the nature of Thrift streams.
  /// </summary>
  internal class Request : BasicRoutine, IRequest {
    /// <summary>
    /// Sequence, the two buffers and the protocols are filled in from outside; Step does nothing,
    /// so the request only finishes through Finish or DoThrow.
    /// </summary>
    internal ServiceRequest serviceRequest;
    internal DiscardableTransport writeBuffer;
    internal DiscardableTransport readBuffer;
    internal Int32 sequence;

    public Request() : base() {
    }

    public String ServiceName {
      get { return serviceRequest.ServiceName; }
    }

    public object Context {
      get;
      set;
    }
    public String Tag {
      get;
      set;
    }
    
    public RequestPreSubmitDecorator PreSubmit {
      get;
      set;
    }

    public RequestSubmitFinalizer Finalizer {
      get;
      set;
    }

    public TProtocol WriteProtocol {
      get;
      set;
    }

    public TProtocol ReadProtocol {
      get;
      set;
    }

    /// <summary>
    /// Progress is driven from outside, so stepping this routine never advances it.
    /// </summary>
    public override void Step() {
    }
    /// <summary>
    /// Marks the routine completed directly, with no result value.
    /// </summary>
    internal void Finish() {
      state = RoutineState.Completed;
    }
    /// <summary>
    /// Ends the request with the given exception by passing it to Throw with the flag set to true.
    /// </summary>
    internal void DoThrow(Exception e) {
      Throw(e, true);
    }
  }
 }
