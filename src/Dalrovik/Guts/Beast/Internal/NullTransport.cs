using System;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// Provides a non-op TTransport for use with when we're only interested in one direction.
  /// i.e. TProtocol objects can be constructed with an underlying TTransport with which
  /// they read from and write to.  I rely on this to do fancy serialize and deserialize
  /// conversions without actually going over the wire.
  /// </summary>
  public class NullTransport : TTransport {
    /// <summary>
    /// Reports itself as always open and ignores Open and Close, so a protocol can be built on it
    /// without any setup.
    /// </summary>
    public NullTransport() : base() {
    }

    public override bool IsOpen {
      get { return true; }
    }

    public override void Open() {
    }

    public override void Close() {
    }

    /// <summary>
    /// Any attempt to move bytes through this transport throws, so it only suits protocols that
    /// never read from or write to it.
    /// </summary>
    public override int Read(byte[] buf, int off, int len) {
      throw new InvalidOperationException("not supported");
    }

    public override void Write(byte[] buf, int off, int len) {
      throw new InvalidOperationException("not supported");
    }

    /// <summary>
    /// Flushing succeeds with nothing to flush and returns no IAsyncResult.
    /// </summary>
    public override IAsyncResult BeginFlush(AsyncCallback callback, object state) {
      // NOP
      return null;
    }

    public override void EndFlush(IAsyncResult asyncResult) {
      // NOP
    }

    protected override void Dispose(bool disposing) {
    }
  }
}
