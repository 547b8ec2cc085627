using System;
using System.Collections;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Base of the client side of one server service: its calls go out as requests through the worker.
	/// Each service type has a public static Id(), the name it is installed and sent under.
	/// </summary>
	public abstract class Service
	{
		private ServiceRequest serviceRequest;
		private IRequestWorker worker;

		protected Service(string id, IRequestWorker worker)
		{
			this.serviceRequest = new ServiceRequest(id);
			this.worker = worker;
		}

		/// <summary>
		/// A new request to this service; its call is written into its WriteProtocol.
		/// </summary>
		protected IRequest NewRequest()
		{
			return this.worker.NewRequest(this.serviceRequest);
		}

		/// <summary>
		/// Queues the request; readReply reads the reply (with the Client that wrote the call) once the
		/// worker has handed it in, and the routine returns what it read.
		/// </summary>
		protected IReturnRoutine<T> Submit<T>(IRequest request, Func<T> readReply)
		{
			Return<T> reply = null;
			request.Finalizer = r => { reply = new Return<T>(readReply()); };
			this.worker.Submit(request);
			return new MethodRoutine<T>(waitForReply(request, () => reply));
		}

		private static IEnumerator waitForReply<T>(IRoutine request, Func<Return<T>> reply)
		{
			yield return request;
			yield return reply();
		}
	}
}
