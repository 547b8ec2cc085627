namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// One body posted to the server.
	/// </summary>
	public interface IServerRequest
	{
		byte[] Data { get; }

		PayloadFormat PayloadFormat { get; }
	}
}
