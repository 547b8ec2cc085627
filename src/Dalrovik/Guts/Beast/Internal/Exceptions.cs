using System;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// Special exception for when the underlying IO transport encounters too many errors in a row.
  /// </summary>
  internal class BackoffLimitReached : Exception {
    /// <summary>
    /// Reason keeps the error code that ended the run of retries.
    /// </summary>
    internal BackoffLimitReached(ErrorCode reason) {
      Reason = reason;
    }

    internal ErrorCode Reason { get; set; }
  }

  /// <summary>
  /// Thrown when the state machine internal to Beast is inconsistent.  We live in cusomary hope that execution will never see fit to make one.
  /// </summary>
  internal class InvalidStateException : Exception {
    internal InvalidStateException(String reason) : base(reason) {
    }
  }
}
