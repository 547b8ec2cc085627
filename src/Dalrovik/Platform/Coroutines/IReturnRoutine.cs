namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// A routine with a result; Return is null until the routine hands one back.
	/// </summary>
	public interface IReturnRoutine<T> : IRoutine
	{
		Return<T> Return { get; }
	}
}
