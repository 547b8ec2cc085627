namespace Dalrovik.Platform.Core
{
	/// <summary>
	/// A one-value box whose value can be set, for results that native callbacks fill in.
	/// </summary>
	public class Tuple<T1>
	{
		public Tuple(T1 item1)
		{
			this.Item1 = item1;
		}

		public T1 Item1 { get; set; }
	}

	public static class Tuple
	{
		public static Tuple<T1> Create<T1>(T1 item1)
		{
			return new Tuple<T1>(item1);
		}
	}
}
