namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// Yielded by a MethodRoutine's enumerator to hand back its result.
	/// </summary>
	public class Return<T>
	{
		public Return(T value)
		{
			this.Value = value;
		}

		public T Value { get; private set; }
	}
}
