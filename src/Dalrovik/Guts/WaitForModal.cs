using System.Collections;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts
{
	/// <summary>
	/// The routine of one RootView.ShowModal, done once the modal is gone (or was refused); a caller
	/// yields on it. Modal is set once the modal is shown, and stays null when it is refused.
	/// </summary>
	public class WaitForModal : BasicRoutine
	{
		private IRoutine routine;

		public IModalView Modal { get; set; }

		public void SetEnumerator(IEnumerator enumerator)
		{
			this.routine = new MethodRoutine(enumerator);
		}

		public override void Step()
		{
			if (this.Done)
				return;
			this.routine.Step();
			if (this.routine.Exception != null)
				this.Throw(this.routine.Exception, true);
			else if (this.routine.Done)
				this.state = RoutineState.Completed;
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
