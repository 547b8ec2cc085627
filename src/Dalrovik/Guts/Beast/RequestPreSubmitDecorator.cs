namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Finishes a request just before it is sent: writes what could only be written then.
	/// </summary>
	public delegate void RequestPreSubmitDecorator(IRequest request);
}
