using Dalrovik.Platform.Coroutines;
using Thrift.Protocol;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// One call to a service, queued on the request worker; the routine ends when its reply is read, or
	/// with the error that kept it from being answered.
	/// </summary>
	public interface IRequest : IRoutine
	{
		/// <summary>
		/// Run by the worker when it serializes the request, before its call is taken from WriteProtocol.
		/// </summary>
		RequestPreSubmitDecorator PreSubmit { get; set; }

		/// <summary>
		/// Run by the worker once the reply is in ReadProtocol; an error it throws ends the request.
		/// </summary>
		RequestSubmitFinalizer Finalizer { get; set; }

		TProtocol WriteProtocol { get; }

		TProtocol ReadProtocol { get; }
	}
}
