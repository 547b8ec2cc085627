namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Takes a request's reply, once the server has answered it.
	/// </summary>
	public delegate void RequestSubmitFinalizer(IRequest request);
}
