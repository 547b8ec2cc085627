using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// The server's answer to one IServerRequest; Data, Status and Error are set once the routine is done.
	/// </summary>
	public interface IServerResponse : IRoutine
	{
		byte[] Data { get; }

		ServerResponseStatus Status { get; }

		/// <summary>
		/// Why no answer came, when none did.
		/// </summary>
		System.Exception Error { get; }
	}
}
