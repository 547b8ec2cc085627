using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Platform.Core
{
	/// <summary>
	/// The answer of a platform service: a routine that ends when the service fulfills it with its
	/// code.
	/// </summary>
	public class ServiceResponse<TCode> : BasicRoutine
	{
		public TCode Code { get; private set; }

		public override void Step()
		{
		}

		public void Fulfill(TCode code)
		{
			if (this.Done)
				return;
			this.Code = code;
			this.state = RoutineState.Completed;
		}
	}

	/// <summary>
	/// A service response that carries a result beside its code.
	/// </summary>
	public class ServiceResponse<TCode, TResult> : ServiceResponse<TCode>
	{
		public TResult Result { get; private set; }

		public void Fulfill(TCode code, TResult result)
		{
			if (this.Done)
				return;
			this.Result = result;
			this.Fulfill(code);
		}
	}
}
