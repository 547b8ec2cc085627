namespace Dalrovik.Guts.Logging
{
	/// <summary>
	/// Writes to the engine's Debug log.
	/// </summary>
	public class UnityConsoleLogger : ILogger
	{
		public void Debug(string format, params object[] args)
		{
			UnityEngine.Debug.Log(string.Format(format, args));
		}
	}
}
