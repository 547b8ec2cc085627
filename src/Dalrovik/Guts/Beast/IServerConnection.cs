namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Carries request bodies to the server.
	/// </summary>
	public interface IServerConnection
	{
		/// <summary>
		/// Sends the request; the response is a routine that ends when the server answered or could not.
		/// </summary>
		IServerResponse Send(IServerRequest request);

		/// <summary>
		/// No request is sent after this.
		/// </summary>
		void Stop();
	}
}
