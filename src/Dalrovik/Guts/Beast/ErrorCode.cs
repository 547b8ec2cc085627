namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Why a request to the server failed for good.
	/// </summary>
	public enum ErrorCode
	{
		Unknown,
		BadRequest,
		InternalError,
		Unavailable,
		NoConnection
	}
}
