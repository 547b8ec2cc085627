using System;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// We need a TMemoryBuffer that has an implementation for BeginFlush, so we made one: (since it's not available)
  /// </summary>
  public class AsyncMemoryBufferTransport : TMemoryBuffer {
    public AsyncMemoryBufferTransport() : base() {
    }
    /// <summary>
    /// Returns no IAsyncResult, so callers must not wait on or inspect the result; EndFlush accepts
    /// it and does nothing.
    /// </summary>
    public override IAsyncResult BeginFlush(AsyncCallback callback, object state) {
      return null; //stubbed since no-op anyway.
    }

    public override void EndFlush(IAsyncResult asyncResult) {
    }
  }
}
