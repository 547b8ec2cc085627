// Stand-in for the BestHTTP plugin's HTTPRequest, over System.Net.Http: Send posts in the background
// and the finished-callback runs on the frame thread, from HTTPUpdateDelegator's Update.
using System;
using System.Net.Http;
using System.Threading;

namespace BestHTTP
{
	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public enum HTTPMethods
	{
		Get,
		Post
	}

	public class HTTPRequest
	{
		private static readonly HttpClient client = new HttpClient();

		private readonly Uri uri;
		private readonly HTTPMethods method;
		private readonly OnRequestFinishedDelegate callback;
		private CancellationTokenSource cancel;

		public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
		{
			this.uri = uri;
			this.method = methodType;
			this.callback = callback;
		}

		public bool DisableCache { get; set; }

		public byte[] RawData { get; set; }

		/// <summary>
		/// Why no response came, when none did.
		/// </summary>
		public Exception Exception { get; private set; }

		public HTTPRequest Send()
		{
			cancel = new CancellationTokenSource();
			var message = new HttpRequestMessage(method == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, uri);
			if (RawData != null)
				message.Content = new ByteArrayContent(RawData);
			if (DisableCache)
				message.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true, NoStore = true };
			var token = cancel.Token;
			HTTPUpdateDelegator.EnsureRunning();
			client.SendAsync(message, token).ContinueWith(task =>
			{
				HTTPResponse response = null;
				try
				{
					var data = task.Result.Content.ReadAsByteArrayAsync().Result;
					response = new HTTPResponse((int)task.Result.StatusCode, data);
				}
				catch (AggregateException e)
				{
					if (!token.IsCancellationRequested)
						Exception = e.GetBaseException();
				}
				if (!token.IsCancellationRequested)
					HTTPUpdateDelegator.Enqueue(() => callback(this, response));
			});
			return this;
		}

		/// <summary>
		/// Stops the request; its callback is not called.
		/// </summary>
		public void Abort()
		{
			if (cancel != null)
				cancel.Cancel();
		}
	}
}
