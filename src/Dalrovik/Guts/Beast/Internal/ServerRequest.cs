using System;
using Dalrovik.Guts.Beast.Core;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// Stores on the fly a server request; for implementing push notifications this provides the main description
  /// structure.
  /// </summary>
  internal class ServerRequest : IServerRequest {
    /// <summary>
    /// Data holds raw bytes; PayloadFormat states how they are to be read.
    /// </summary>
    public String Id { get; set; }
    public byte[] Data { get; set; }
    public PayloadFormat PayloadFormat { get; set; }
  }
}
