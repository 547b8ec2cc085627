namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// How a request body is encoded.
	/// </summary>
	public enum PayloadFormat
	{
		BINARY
	}
}
