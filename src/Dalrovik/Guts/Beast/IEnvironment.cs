using Dalrovik.Guts.Logging;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// The settings one Beast instance runs with.
	/// </summary>
	public interface IEnvironment
	{
		/// <summary>
		/// The client version as the services' requests carry it.
		/// </summary>
		Core.Version CurrentCoreClientVersion { get; }

		ILogger Logger { get; }

		/// <summary>
		/// Seconds since the last read.
		/// </summary>
		float CurrentDt { get; }

		/// <summary>
		/// Where the requests are posted.
		/// </summary>
		System.Uri Endpoint { get; }
	}
}
