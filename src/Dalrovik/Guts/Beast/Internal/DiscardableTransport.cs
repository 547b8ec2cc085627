/*
 * Wraps another TTransport so that a protocol can be built once and pointed at a different
 * underlying transport for each request by swapping Transport. Reads, writes and flushes pass
 * straight through to it. Open, Close and Dispose leave the wrapped transport untouched.
 */
using System;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// Used in the serialization lanes to create transports on the fly in the context of requests.
  /// </summary>
  public class DiscardableTransport : TTransport {
    /// <summary>
    /// Must be set through Transport before any Read, Write or flush call, because those calls
    /// dereference it without a check.
    /// </summary>
    TTransport realTransport;

    public DiscardableTransport() : base() {
    }

    public TTransport Transport { get { return realTransport; } set { realTransport = value; } }

    public override void Open() {
      // no-op
    }

    public override void Close() {
      // no-op
    }

    /// <summary>
    /// Always reports open, since opening and closing belong to whoever owns the wrapped transport.
    /// </summary>
    public override bool IsOpen {
      get { return true; }
    }

    public override int Read(byte[] buf, int off, int len) {
      return realTransport.Read(buf, off, len);
    }

    public override void Write(byte[] buf, int off, int len) {
      realTransport.Write(buf, off, len);
    }

    public override void Flush() {
      realTransport.Flush();
    }

    public override IAsyncResult BeginFlush(AsyncCallback callback, object state) {
      return realTransport.BeginFlush(callback, state);
    }

    public override void EndFlush(IAsyncResult asyncResult) {
      realTransport.EndFlush(asyncResult);
    }

    /// <summary>
    /// Disposing the wrapper does nothing, so the wrapped transport stays usable after a request is
    /// discarded.
    /// </summary>
    protected override void Dispose(bool disposing) {
    }
  }
}
