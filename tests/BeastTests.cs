using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BeastServer;
using Dalrovik.Guts.Beast;
using GameService = Dalrovik.Guts.Beast.Games.GameService;
using Dalrovik.Guts.Logging;
using Dalrovik.Platform.Coroutines;
using Example;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;
using Xunit;
using Action = Dalrovik.Guts.Beast.Action;
using Adapter = Dalrovik.Guts.Beast.GameServiceAdapter<Dalrovik.Guts.Beast.Game<Dalrovik.Guts.Beast.PTreeGameObject>, Dalrovik.Guts.Beast.ReadOnlyGame<Dalrovik.Guts.Beast.PTreeGameObject>>;

public class BeastTests
{
	/// <summary>
	/// Binding to port 0 lets the operating system choose an unused loopback port; the listener is
	/// stopped at once, so only the number is kept for the server or listener that the test starts
	/// next.
	/// </summary>
	static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	/// <summary>
	/// Each pass runs one engine frame and then sleeps 1 ms. Reaching the deadline returns without
	/// failing, so every caller asserts its condition again afterwards.
	/// </summary>
	static void Frames(Func<bool> done)
	{
		var deadline = DateTime.UtcNow.AddSeconds(30);
		while (!done() && DateTime.UtcNow < deadline)
		{
			EngineHost.Frame();
			Thread.Sleep(1);
		}
	}

	// The Beast client's calls, and NewGame before Login: the example's caller script against the
	// server stand-in over HTTP.
	[Fact]
	public void TheBeastRunWorksAgainstTheServerStandIn()
	{
		using (var server = new Server())
		{
			int port = FreePort();
			server.Start(port);
			var caller = BeastRun.Build("localhost:" + port);
			// The caller makes its progress only inside engine frames, so the test pumps frames
			// until it reports Finished.
			Frames(() => caller.Finished);
			Assert.True(caller.Finished);
			Assert.Null(caller.Error);

			var host = caller.host;
			Assert.Equal(new Uri("http://localhost:" + port + "/beast"), host.Environ.Endpoint);
			// The order is checked as well as the contents: the "d" account comes first, then
			// "fake".
			Assert.Equal(new[] { "d", "fake" }, caller.Game.Auth.ConvertAll(a => a.AccountRef.ServiceName));
			Assert.Equal("Login not called beforehand", caller.LoginMistake);
			Assert.Equal("Joe", caller.Game.Profile.DisplayName);
			Assert.NotNull(caller.Game.AuthToken);

			var state = BeastRun.json(caller.Game.Objects["state"].Data);
			Assert.Equal("{\"player\":{\"name\":\"Joe\",\"stats\":{\"hp\":100,\"mp\":40},\"level\":2}}", state);
			// LocalJson is expected to be the state JSON and the inventory JSON joined by one
			// space.
			Assert.Equal(caller.LocalJson, state + " " + BeastRun.json(caller.Game.Objects["inventory"].Data));
			Assert.NotNull(caller.Game.LastActionId);

			Assert.Equal(new[] { "state" }, caller.ReadBack.Objects.Keys);
			Assert.Equal(state, BeastRun.json(caller.ReadBack.Objects["state"].Data));
			Assert.Equal(new[] { "Joe", "Ann", "Bob" }, caller.Linked.ConvertAll(g => g.DisplayName));
			Assert.Equal(caller.Game.Ref.Key, caller.Started.Ref.Key);
			// Started refers to the same game key as Game but was given a fresh auth token.
			Assert.NotEqual(caller.Game.AuthToken, caller.Started.AuthToken);
			// The paged listing is expected to come back as two pages, holding 2 entries and then
			// 1.
			Assert.Equal(new[] { 2, 1 }, caller.Pages.ConvertAll(p => p.Count));
			Assert.NotNull(caller.PageSizeMistake);
			Assert.Same(caller.Game, caller.Matchmaker.Game);

			// Only Dev resolves to this test's port; Localhost uses this machine's host name on
			// 8080, and Staging and Production both use localhost on 8080.
			var environments = new Dictionary<ServerEnvironment, string> {
				{ ServerEnvironment.Localhost, "http://" + Dns.GetHostName() + ":8080/beast" },
				{ ServerEnvironment.Dev, "http://localhost:" + port + "/beast" },
				{ ServerEnvironment.Staging, "http://localhost:8080/beast" },
				{ ServerEnvironment.Production, "http://localhost:8080/beast" } };
			foreach (var environment in environments)
			{
				host.DeviceServerEnvironment = environment.Key;
				Assert.Equal(new Uri(environment.Value), host.GetEnvironment(host.GetClientVersion(), null).Endpoint);
			}

			var beast = host.Beast;
			// Destroy is only queued, and the following Frame carries it out; after that the
			// client refuses service lookups and Flush with InvalidOperationException.
			UnityEngine.Object.Destroy(host.gameObject);
			EngineHost.Frame();
			Assert.Throws<InvalidOperationException>(() => beast.GetService<GamesService>());
			Assert.Throws<InvalidOperationException>(() => beast.Flush());
		}
	}

	/// <summary>
	/// A fixed one-byte binary payload; the listener below never reads the body, so only the status
	/// it returns matters.
	/// </summary>
	class Body : IServerRequest
	{
		public byte[] Data { get { return new byte[] { 1 }; } }
		public PayloadFormat PayloadFormat { get { return PayloadFormat.BINARY; } }
	}

	static ServerResponseStatus Post(string url)
	{
		// Each Post builds a fresh environment aimed at the given url and pumps frames until the
		// response is done, then returns its status.
		var environment = new DefaultEnvironment(new ClientVersion("0.1.0", "CHANGEME"), new Uri(url), new UnityConsoleLogger());
		var response = new BestHttpServerConnection(environment).Send(new Body());
		Frames(() => response.Done);
		Assert.True(response.Done);
		return response.Status;
	}

	// The Beast client's failures: HTTP statuses and no connection as ServerResponseStatus;
	// ClientVersion's checks.
	[Fact]
	public void HttpOutcomesMapToResponseStatuses()
	{
		EngineHost.Reset();
		int port = FreePort();
		var listener = new HttpListener();
		listener.Prefixes.Add("http://localhost:" + port + "/");
		listener.Start();
		// A background thread answers every request with the status code named by its path, so
		// "/503" is answered with 503. Closing the listener makes GetContext throw, which ends the
		// loop, and the exception is swallowed.
		new Thread(() =>
		{
			try
			{
				while (true)
				{
					var context = listener.GetContext();
					context.Response.StatusCode = int.Parse(context.Request.Url.AbsolutePath.Substring(1));
					context.Response.Close();
				}
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
		string url = "http://localhost:" + port + "/";
		Assert.Equal(ServerResponseStatus.Success, Post(url + "200"));
		Assert.Equal(ServerResponseStatus.BadRequest, Post(url + "400"));
		Assert.Equal(ServerResponseStatus.Unavailable, Post(url + "503"));
		// A 404 has no status of its own and is reported as InternalError.
		Assert.Equal(ServerResponseStatus.InternalError, Post(url + "404"));
		listener.Close();
		// Once the listener is closed nothing answers on the port, so the same request now ends as
		// NoConnection instead of Success.
		Assert.Equal(ServerResponseStatus.NoConnection, Post(url + "200"));

		// ClientVersion throws ArgumentException both for "SEVEN77" as its second argument and for
		// a first argument that is not a dotted number.
		Assert.Throws<ArgumentException>(() => new ClientVersion("0.1.0", "SEVEN77"));
		Assert.Throws<ArgumentException>(() => new ClientVersion("one", "CHANGEME"));
	}

	/// <summary>
	/// Fixed values for the in-process tests: core version 0.1.0, a CurrentDt of 0.25 and no
	/// endpoint, since Connection never opens a socket.
	/// </summary>
	class TestEnvironment : IEnvironment
	{
		public Dalrovik.Guts.Beast.Core.Version CurrentCoreClientVersion { get { return new Dalrovik.Guts.Beast.Core.Version(0, 1, 0); } }
		public ILogger Logger { get { return new UnityConsoleLogger(); } }
		public float CurrentDt { get { return 0.25f; } }
		public Uri Endpoint { get { return null; } }
	}

	class Response : BasicRoutine, IServerResponse
	{
		public byte[] Data { get; set; }
		public ServerResponseStatus Status { get; set; }
		public Exception Error { get { return null; } }
		/// <summary>
		/// The response is already filled when it is created, so it completes on its first Step.
		/// </summary>
		public override void Step() { state = RoutineState.Completed; }
	}

	/// <summary>
	/// Answers with the statuses queued, then through the server stand-in's logic in-process.
	/// </summary>
	class Connection : IServerConnection
	{
		public Queue<ServerResponseStatus> Statuses = new Queue<ServerResponseStatus>();
		public List<byte[]> Bodies = new List<byte[]>();
		public List<int> SentAt = new List<int>();
		Server server = new Server();

		public IServerResponse Send(IServerRequest request)
		{
			Bodies.Add(request.Data);
			// The send frame is recorded so that tests can measure the gaps between retries in
			// frames.
			SentAt.Add(Time.frameCount);
			// Each send takes the next queued status, or Success once the queue is empty. Only a
			// Success carries Server's answer; every other status comes back with null Data.
			var status = Statuses.Count > 0 ? Statuses.Dequeue() : ServerResponseStatus.Success;
			return new Response { Status = status, Data = status == ServerResponseStatus.Success ? server.Answer(request.Data) : null };
		}

		public void Stop() { }
	}

	class Host : BeastBehavior
	{
		public Connection Connection = new Connection();
		public override IEnvironment GetEnvironment(ClientVersion clientVersion, ILogger logger) { return new TestEnvironment(); }
		public override IServerConnection GetServerConnection(IEnvironment environ, IDeviceInfoProvider deviceInfo) { return Connection; }
	}

	static Host NewHost()
	{
		// The engine is reset before the Host is added, and one frame runs before the Host is
		// returned.
		EngineHost.Reset();
		var host = new GameObject("Beast").AddComponent<Host>();
		EngineHost.Frame();
		return host;
	}

	static T Run<T>(T routine) where T : IRoutine
	{
		// Each Step is followed by one frame, so retry waits that count frames still elapse; after
		// 200 steps the Done assertion fails rather than looping forever.
		for (int i = 0; i < 200 && !routine.Done; i++)
		{
			routine.Step();
			EngineHost.Frame();
		}
		Assert.True(routine.Done);
		return routine;
	}

	// The Beast client's failures: a failed body ends its requests with an error; unavailability is
	// retried, waiting longer each time.
	[Fact]
	public void FailedBodiesEndTheirRequestsOrAreSentAgain()
	{
		var host = NewHost();
		var statuses = host.Connection.Statuses;
		foreach (var status in new[] { ServerResponseStatus.BadRequest, ServerResponseStatus.InternalError,
			ServerResponseStatus.Unavailable, ServerResponseStatus.NoConnection, ServerResponseStatus.Unavailable })
			statuses.Enqueue(status);
		// The first Login takes BadRequest and the second takes InternalError from the queue; each
		// ends at once with an UnrecoverableError carrying the matching reason.
		Assert.Equal(ErrorCode.BadRequest, ((UnrecoverableError)Run(new Adapter(host.Beast).Login()).Exception).Reason);
		Assert.Equal(ErrorCode.InternalError, ((UnrecoverableError)Run(new Adapter(host.Beast).Login()).Exception).Reason);

		var sent = host.Connection.SentAt;
		sent.Clear();
		// This Login takes Unavailable, NoConnection and Unavailable, then gets Success on the
		// fourth send, hence four entries in SentAt.
		Assert.Null(Run(new Adapter(host.Beast).Login()).Exception);
		Assert.Equal(4, sent.Count);
		// The waits must strictly grow: gaps of, say, 2, 4 and 8 frames pass, while 2, 4, 4 would
		// fail.
		Assert.True(sent[1] - sent[0] < sent[2] - sent[1] && sent[2] - sent[1] < sent[3] - sent[2]);

		sent.Clear();
		for (int i = 0; i < 10; i++)
			statuses.Enqueue(ServerResponseStatus.NoConnection);
		// Of the ten NoConnection statuses only five are taken before the client gives up with
		// BackoffLimitReached; the other five stay in the queue.
		Assert.Equal("BackoffLimitReached", Run(new Adapter(host.Beast).Login()).Exception.GetType().Name);
		Assert.Equal(5, sent.Count);
	}

	/// <summary>
	/// Each body is read as a series of records, each a length-prefixed block that is skipped
	/// followed by a length-prefixed Thrift binary message. BinaryReader reads these lengths
	/// little-endian, while the message inside is big-endian Thrift. Messages with another name are
	/// skipped whole, because their bytes were already consumed.
	/// </summary>
	static List<GameService.ApplyActions_args> ApplyActionsCalls(List<byte[]> bodies)
	{
		var calls = new List<GameService.ApplyActions_args>();
		foreach (var body in bodies)
		{
			var reader = new BinaryReader(new MemoryStream(body));
			while (reader.BaseStream.Position < body.Length)
			{
				reader.ReadBytes(reader.ReadInt32());
				var call = new TBinaryProtocol(new TMemoryBuffer(reader.ReadBytes(reader.ReadInt32())));
				if (call.ReadMessageBegin().Name != "ApplyActions")
					continue;
				var args = new GameService.ApplyActions_args();
				args.Read(call);
				calls.Add(args);
			}
		}
		return calls;
	}

	// An action's rules: actions are written when sent (values serialized then, each call with the last action id
	// the call before it left), and Flush ends once they are answered.
	[Fact]
	public void ActionsAreWrittenWhenSentAndFlushWaitsForThem()
	{
		var host = NewHost();
		var adapter = new Adapter(host.Beast);
		Run(adapter.Login());
		var game = Run(adapter.NewGame("Joe", null)).Return.Value;

		var level = new Dalrovik.Guts.Beast.SetStateChange("state", "level", 1);
		var first = new Action("first", level);
		var second = new Action("second", new Dalrovik.Guts.Beast.SetStateChange("state", "name", "Joe"));
		game.ApplyActions(new List<Action> { first });
		game.ApplyActions(new List<Action> { second });
		// The level is changed from 1 to 5 after ApplyActions but before Flush, and the first call
		// carries "5". This shows the value was taken only when the call was sent.
		level.Value = 5;
		Run(game.Flush());
		Assert.Equal(second.Id, game.LastActionId);

		var calls = ApplyActionsCalls(host.Connection.Bodies);
		Assert.Equal(2, calls.Count);
		// The first call has no earlier action, so its LastActionId is null; the second carries
		// the id of first.
		Assert.Null(calls[0].LastActionId);
		Assert.Equal(first.Id, calls[1].LastActionId);
		Assert.Equal("5", Encoding.UTF8.GetString(calls[0].Actions[0].Changes[0].Set_.Data));
	}
}
