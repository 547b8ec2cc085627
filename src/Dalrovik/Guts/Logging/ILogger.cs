namespace Dalrovik.Guts.Logging
{
	/// <summary>
	/// Where the framework writes what it is doing.
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// Logs a line made with string.Format from the format and its arguments.
		/// </summary>
		void Debug(string format, params object[] args);
	}
}
