// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random generator = new System.Random();

		/// <summary>
		/// A number in 0..1, both ends included.
		/// </summary>
		public static float value
		{
			get { return (float)(generator.Next(0, (1 << 24) + 1) / (double)(1 << 24)); }
		}

		/// <summary>
		/// An int in min..max-1 (max excluded), or min when max is not above it.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}
}
