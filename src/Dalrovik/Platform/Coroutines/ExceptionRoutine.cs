using System;
using System.Collections.Generic;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// Runs a routine and hands its error to the first Catch whose type fits; a caught error ends
	/// this routine cleanly, an uncaught one ends it with that error.
	/// </summary>
	public class ExceptionRoutine : BasicRoutine
	{
		private IRoutine routine;
		private List<KeyValuePair<Type, Action<Exception>>> handlers = new List<KeyValuePair<Type, Action<Exception>>>();

		public ExceptionRoutine(IRoutine routine)
		{
			this.routine = routine;
		}

		public ExceptionRoutine Catch<E>(Action<E> handler) where E : Exception
		{
			this.handlers.Add(new KeyValuePair<Type, Action<Exception>>(typeof(E), e => handler((E)e)));
			return this;
		}

		public override void Step()
		{
			if (this.Done)
				return;
			if (!this.routine.Done)
				this.routine.Step();
			if (!this.routine.Done)
				return;

			var error = this.routine.Exception;
			if (error == null)
			{
				this.state = RoutineState.Completed;
				return;
			}

			foreach (var handler in this.handlers)
			{
				if (handler.Key.IsInstanceOfType(error))
				{
					handler.Value(error);
					this.state = RoutineState.Completed;
					return;
				}
			}
			this.Throw(error, true);
		}

		public override void Kill()
		{
			if (this.Done)
				return;
			this.routine.Kill();
			base.Kill();
		}
	}
}
