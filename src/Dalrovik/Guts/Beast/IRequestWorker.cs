using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// The routine that sends the services' requests to the server and hands them their replies.
	/// </summary>
	public interface IRequestWorker : IRoutine
	{
		/// <summary>
		/// A request to the service, its write protocol ready for the call.
		/// </summary>
		IRequest NewRequest(ServiceRequest serviceRequest);

		/// <summary>
		/// Queues the request; it goes out with the next requests the worker sends.
		/// </summary>
		void Submit(IRequest request);

		/// <summary>
		/// Ends once every request submitted before it is answered.
		/// </summary>
		IRoutine Flush();
	}
}
