using System.Collections;
using System.Collections.Generic;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// Runs the routines (IRoutine or IEnumerator) side by side and ends when all have; the first
	/// error kills the others and ends the split with it.
	/// </summary>
	public class SplitRoutine : BasicRoutine
	{
		private List<IRoutine> routines = new List<IRoutine>();

		public SplitRoutine(List<object> routines)
		{
			foreach (var routine in routines)
				this.routines.Add(routine is IEnumerator ? new MethodRoutine((IEnumerator)routine) : (IRoutine)routine);
		}

		public override void Step()
		{
			if (this.Done)
				return;

			var running = false;
			foreach (var routine in this.routines)
			{
				if (!routine.Done)
					routine.Step();
				if (routine.Exception != null)
				{
					this.Throw(routine.Exception, true);
					this.KillRoutines();
					return;
				}
				running |= !routine.Done;
			}
			if (!running)
				this.state = RoutineState.Completed;
		}

		public override void Kill()
		{
			if (this.Done)
				return;
			this.KillRoutines();
			base.Kill();
		}

		private void KillRoutines()
		{
			foreach (var routine in this.routines)
				routine.Kill();
		}
	}
}
