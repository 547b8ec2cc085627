namespace Dalrovik.Platform.Extensions
{
	public static class IntExtensions
	{
		/// <summary>
		/// A native bool: any value but 0 is true.
		/// </summary>
		public static bool ToBool(this int value)
		{
			return value != 0;
		}
	}
}
