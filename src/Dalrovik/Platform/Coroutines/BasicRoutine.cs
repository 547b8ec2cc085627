using System;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// Base of the routines: keeps the state and the error; subclasses say what a Step does.
	/// </summary>
	public abstract class BasicRoutine : IRoutine
	{
		protected RoutineState state = RoutineState.Running;
		private Exception exception;

		public RoutineState State { get { return this.state; } }

		public bool Done { get { return this.state != RoutineState.Running; } }

		public Exception Exception { get { return this.exception; } }

		public abstract void Step();

		public virtual void Kill()
		{
			if (!this.Done)
				this.state = RoutineState.Killed;
		}

		/// <summary>
		/// Records the error; with done the routine ends on it (Failed), else it keeps running.
		/// </summary>
		protected void Throw(Exception e, bool done)
		{
			this.exception = e;
			if (done)
				this.state = RoutineState.Failed;
		}
	}
}
