// Stand-in for the game server (not rebuilt): POST /beast on localhost. A body holds, per call, the service
// name and the call's Thrift message, each prefixed by its length (little-endian int32), as the client's
// request worker writes it; each call goes to the project's own Processor of that service, and the reply
// body holds the reply messages, prefixed the same way, in order. A body not made so is answered 400.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Profiles;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace BeastServer
{
	public class Server : IDisposable
	{
		private readonly Backend backend = new Backend();
		private readonly Dictionary<string, TProcessor> processors = new Dictionary<string, TProcessor>();
		private HttpListener listener;

		public Server()
		{
			processors["accounts"] = new AccountService.Processor(backend);
			processors["profiles"] = new ProfileService.Processor(backend);
			processors["games"] = new GameService.Processor(backend);
		}

		/// <summary>
		/// Listens on http://localhost:port/ and answers in the background.
		/// </summary>
		public void Start(int port)
		{
			listener = new HttpListener();
			listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
			listener.Start();
			new Thread(serve) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			if (listener != null)
				listener.Close();
		}

		private void serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				var response = context.Response;
				byte[] reply = null;
				if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/beast")
				{
					response.StatusCode = 404;
				}
				else
				{
					var body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					reply = Answer(body.ToArray());
					response.StatusCode = reply == null ? 400 : 200;
				}
				Console.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, response.StatusCode);
				if (reply != null)
					response.OutputStream.Write(reply, 0, reply.Length);
				response.Close();
			}
		}

		/// <summary>
		/// The reply body to a request body, or null when the body is not one.
		/// </summary>
		public byte[] Answer(byte[] body)
		{
			var reader = new BinaryReader(new MemoryStream(body));
			var replies = new MemoryStream();
			var writer = new BinaryWriter(replies);
			lock (backend)
			{
				try
				{
					while (reader.BaseStream.Position < body.Length)
					{
						var service = Encoding.UTF8.GetString(readFrame(reader));
						var call = readFrame(reader);
						TProcessor processor;
						if (!processors.TryGetValue(service, out processor))
							return null;
						var reply = answerCall(processor, call);
						if (reply == null)
							return null;
						writer.Write(reply.Length);
						writer.Write(reply);
					}
				}
				catch (Exception)
				{
					return null;
				}
			}
			return replies.ToArray();
		}

		private static byte[] readFrame(BinaryReader reader)
		{
			int length = reader.ReadInt32();
			if (length < 0 || length > reader.BaseStream.Length - reader.BaseStream.Position)
				throw new EndOfStreamException();
			return reader.ReadBytes(length);
		}

		/// <summary>
		/// The Processor's reply to one call; a failure of the handler (other than the ServiceError the
		/// Processor sends itself) goes back as a TApplicationException. Throws for a call that is not a
		/// message, null for a cut one.
		/// </summary>
		private static byte[] answerCall(TProcessor processor, byte[] call)
		{
			var header = new TBinaryProtocol(new TMemoryBuffer(call)).ReadMessageBegin();
			Console.WriteLine("  " + header.Name);
			var output = new TMemoryBuffer();
			try
			{
				if (!processor.Process(new TBinaryProtocol(new TMemoryBuffer(call)), new TBinaryProtocol(output)))
					return null;
				return output.GetBuffer();
			}
			catch (Exception e)
			{
				Console.WriteLine("  {0} failed: {1}", header.Name, e.Message);
				var error = e as TApplicationException ?? new TApplicationException(TApplicationException.ExceptionType.Unknown, e.Message);
				var failed = new TMemoryBuffer();
				var oprot = new TBinaryProtocol(failed);
				oprot.WriteMessageBegin(new TMessage(header.Name, TMessageType.Exception, header.SeqID));
				error.Write(oprot);
				oprot.WriteMessageEnd();
				return failed.GetBuffer();
			}
		}
	}
}
