using System;
using System.Collections;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// Runs an enumerator: a yielded IRoutine or IEnumerator is waited for (its error ends this one
	/// too), null waits a frame, a yielded Return is the result.
	/// </summary>
	public class MethodRoutine : BasicRoutine
	{
		private IEnumerator enumerator;
		private IRoutine waiting;

		public MethodRoutine(IEnumerator enumerator)
		{
			this.enumerator = enumerator;
		}

		public override void Step()
		{
			while (!this.Done)
			{
				if (this.waiting != null)
				{
					if (!this.waiting.Done)
						this.waiting.Step();
					if (!this.waiting.Done)
						return;

					var waited = this.waiting;
					this.waiting = null;
					if (waited.Exception != null)
					{
						this.Throw(waited.Exception, true);
						return;
					}
				}

				bool moved;
				try
				{
					moved = this.enumerator.MoveNext();
				}
				catch (Exception e)
				{
					this.Throw(e, true);
					return;
				}

				if (!moved)
				{
					this.state = RoutineState.Completed;
					return;
				}

				var current = this.enumerator.Current;
				if (current is IRoutine)
					this.waiting = (IRoutine)current;
				else if (current is IEnumerator)
					this.waiting = new MethodRoutine((IEnumerator)current);
				else if (!this.OnReturn(current))
					return;
			}
		}

		public override void Kill()
		{
			if (this.Done)
				return;
			if (this.waiting != null)
				this.waiting.Kill();
			base.Kill();
		}

		/// <summary>
		/// Takes a yielded result; false for anything else, which waits a frame.
		/// </summary>
		protected virtual bool OnReturn(object yielded)
		{
			return false;
		}
	}

	public class MethodRoutine<T> : MethodRoutine, IReturnRoutine<T>
	{
		public MethodRoutine(IEnumerator enumerator) : base(enumerator)
		{
		}

		public Return<T> Return { get; private set; }

		protected override bool OnReturn(object yielded)
		{
			var result = yielded as Return<T>;
			if (result == null)
				return false;
			this.Return = result;
			return true;
		}
	}
}
