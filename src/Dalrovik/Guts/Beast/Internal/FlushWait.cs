using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// For waiting on the serialize lane to flush to the io lane, no real return value, just A WAIT SIGNAL
  /// </summary>
  internal class FlushWait : BasicRoutine {
    public FlushWait() : base() {
    }

    /// <summary>
    /// Step does nothing; the wait ends only when Finish is called.
    /// </summary>
    public override void Step() {
    }

    internal void Finish() {
      state = RoutineState.Completed;
    }
  }
}
