using UnityEngine;

namespace Dalrovik.Guts
{
	/// <summary>
	/// Counts the pause requests: play is paused (time scale 0) while the count is above zero, and
	/// the time scale from before comes back when it drops to zero.
	/// </summary>
	public class PauseController
	{
		private int count;
		private float timeScale;

		public int Count { get { return this.count; } }

		public void Increment()
		{
			if (this.count++ == 0)
			{
				this.timeScale = Time.timeScale;
				Time.timeScale = 0f;
			}
		}

		public void Decrement()
		{
			if (--this.count == 0)
				Time.timeScale = this.timeScale;
		}
	}
}
