namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// How the server answered a request body.
	/// </summary>
	public enum ServerResponseStatus
	{
		Success,
		BadRequest,
		Unavailable,
		InternalError,
		NoConnection
	}
}
