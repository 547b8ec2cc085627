// Stand-in for the BestHTTP plugin's HTTPResponse: the status code and the body.
namespace BestHTTP
{
	public class HTTPResponse
	{
		public HTTPResponse(int statusCode, byte[] data)
		{
			this.StatusCode = statusCode;
			this.Data = data;
		}

		public int StatusCode { get; private set; }

		public byte[] Data { get; private set; }
	}
}
