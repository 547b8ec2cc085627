namespace Dalrovik.Guts.Input
{
	/// <summary>
	/// Counts the views that block input: input is blocked while the count is above zero.
	/// </summary>
	public class ViewsHandler
	{
		private int count;

		public int Count { get { return this.count; } }

		public void Increment()
		{
			this.count++;
		}

		public void Decrement()
		{
			this.count--;
		}
	}
}
