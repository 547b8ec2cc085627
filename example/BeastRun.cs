/*
 * Drives one login-and-game session against a dev game server inside the engine host, one frame at
 * a time. Build resets EngineHost, adds a Host component pointed at the server and a Caller
 * component linked to it. Run then steps frames until the Caller reports Finished or sixty seconds
 * pass. The Caller's Update advances a single MethodRoutine over run(), which yields each server
 * call and stores every result in public fields. After the run the host object is destroyed and
 * Flush is tried on its Beast; the exit code is 0 only when the routine ended without an
 * exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Dalrovik.Guts.Beast;
using Dalrovik.Platform.Coroutines;
using BeastAction = Dalrovik.Guts.Beast.Action;
using PTree = Dalrovik.Guts.PTree.PTree;

namespace Example
{
	/// <summary>
	/// A BeastBehavior whose Dev server is the game-server stand-in, and a caller script that
	/// makes the calls a game makes and prints each result.
	/// </summary>
	public static class BeastRun
	{
		/// <summary>
		/// Hands in the fake social account beside the device one.
		/// </summary>
		public class Host : BeastBehavior
		{
			/// <summary>
			/// Starts from a copy of the base providers, so adding to it leaves the base list as it
			/// was, and puts the fake social provider after them.
			/// </summary>
			public override IList<IAccountProvider> GetAccountProviders(IEnvironment environ, IDeviceInfoProvider deviceInfo)
			{
				var providers = new List<IAccountProvider>(base.GetAccountProviders(environ, deviceInfo));
				providers.Add(new FakeSocialAccountProvider(deviceInfo));
				return providers;
			}
		}

		public class ExampleMatchmaker : Matchmaker
		{
		}

		/// <summary>
		/// Logs in, creates a game, changes it, reads it back, starts it, lists and scans games; keeps
		/// what came back.
		/// </summary>
		public class Caller : MonoBehaviour
		{
			/// <summary>
			/// Build sets this right after AddComponent, before any frame, and run() first reads
			/// host.Beast on the routine's first step.
			/// </summary>
			public BeastBehavior host;
			/// <summary>
			/// Set once the routine is done, whether it succeeded or threw; Run polls it to stop
			/// stepping frames, and Update stops stepping after it.
			/// </summary>
			public bool Finished;
			public Exception Error;
			/// <summary>
			/// The messages of the exceptions caught from the early NewGame and from the page size
			/// 26 scanner, and the JSON of the two local trees.
			/// </summary>
			public string LoginMistake, PageSizeMistake, LocalJson;
			public Game<PTreeGameObject> Game, Started;
			public ReadOnlyGame<PTreeGameObject> ReadBack;
			public List<ReadOnlyGame<PTreeGameObject>> Linked;
			public List<List<ReadOnlyGame<PTreeGameObject>>> Pages = new List<List<ReadOnlyGame<PTreeGameObject>>>();
			public ExampleMatchmaker Matchmaker;
			private MethodRoutine routine;

			void Start()
			{
				// Calling run() executes none of its body, since iterator bodies are lazy;
				// host.Beast is first read on the first Step in Update.
				routine = new MethodRoutine(run());
			}

			void Update()
			{
				// A done routine is never stepped again; Error keeps the exception the routine
				// ended with, or null.
				if (Finished)
					return;
				routine.Step();
				if (routine.Done)
				{
					Finished = true;
					Error = routine.Exception;
					if (Error != null)
						Console.WriteLine("  failed: " + Error.GetType().Name + " " + Error.Message);
				}
			}

			private IEnumerator run()
			{
				var adapter = new GameServiceAdapter<Game<PTreeGameObject>, ReadOnlyGame<PTreeGameObject>>(host.Beast);
				try
				{
					// Called before Login; an InvalidOperationException here is caught and its
					// message kept, while any other exception propagates out of run().
					adapter.NewGame("too early", null);
				}
				catch (InvalidOperationException e)
				{
					LoginMistake = e.Message;
					Console.WriteLine("  NewGame before Login: " + e.Message);
				}

				// Each call's handle is yielded so the routine resumes only after it, and only
				// then is its Return.Value read.
				yield return adapter.Login();
				var made = adapter.NewGame("Joe", new List<string>());
				yield return made;
				Game = made.Return.Value;
				Console.WriteLine("  logged in as {0}", string.Join(", ", Game.Auth.ConvertAll(a => a.AccountRef.ServiceName + ":" + a.AccountRef.ServiceId)));
				print("new game", Game);
				Console.WriteLine("    session {0}, profile {1}", Game.AuthToken, Game.Profile.DisplayName);

				// The changes are kept in arrays so the same objects can go to the server inside
				// actions and be replayed below on local trees.
				var setupState = new BaseStateChange[] {
					new SetStateChange("state", "player.name", "Joe"),
					new SetStateChange("state", "player.title", "rookie"),
					new SetMultiStateChange("state", "player.stats", "hp", 100, "mp", 40) };
				var setupInventory = new BaseStateChange[] {
					new AppendStateChange("inventory", "items", "sword"),
					new AppendStateChange("inventory", "items", "shield"),
					new AppendStateChange("inventory", "items", "potion") };
				var playState = new BaseStateChange[] {
					new RemoveStateChange("state", "player.title"),
					new RemoveSafeStateChange("state", "player.nickname"),
					new SetStateChange("state", "player.level", 2) };
				var playInventory = new BaseStateChange[] {
					new PopFrontStateChange("inventory", "items"),
					new PopBackStateChange("inventory", "items") };
				var setup = new BeastAction("setup");
				setup.AddChanges(setupState);
				setup.AddChanges(setupInventory);
				var play = new BeastAction("play");
				play.AddChanges(playState);
				play.AddChanges(playInventory);
				// setup is applied before play because play removes the title setup set and pops
				// the items setup appended; Flush then sends both.
				Game.ApplyActions(new List<BeastAction> { setup });
				Game.ApplyActions(new List<BeastAction> { play });
				yield return Game.Flush();
				Console.WriteLine("  applied actions setup and play (Set, SetMulti, Append, Remove, RemoveSafe, PopFront, PopBack), flushed");

				// Replays each change on fresh trees, state changes on one and inventory changes
				// on the other, in the same order as the actions, so LocalJson can be set beside
				// the refreshed game printed next.
				var localState = new PTree();
				var localInventory = new PTree();
				foreach (var change in setupState) change.Apply(localState);
				foreach (var change in setupInventory) change.Apply(localInventory);
				foreach (var change in playState) change.Apply(localState);
				foreach (var change in playInventory) change.Apply(localInventory);
				LocalJson = json(localState) + " " + json(localInventory);

				yield return Game.Refresh();
				print("refreshed", Game);
				Console.WriteLine("    the same changes applied to local trees: {0}", LocalJson);

				// Passes only "state" as the object list, matching the "state only" label printed
				// for the read-back game.
				var got = adapter.GetGame(Game.Ref, new List<string> { "state" });
				yield return got;
				ReadBack = got.Return.Value;
				print("read back (state only)", ReadBack);

				// Starting the game yields a new Game, kept in Started, whose AuthToken is printed
				// beside the first session's.
				var started = adapter.StartGame(Game.Ref, null);
				yield return started;
				Started = started.Return.Value;
				print("started", Started);
				Console.WriteLine("    new session {0}", Started.AuthToken);

				// Ann and Bob are created so the linked list and the scanner have several games to
				// return.
				foreach (var name in new[] { "Ann", "Bob" })
				{
					var more = adapter.NewGame(name, null);
					yield return more;
					Console.WriteLine("  new game {0}", more.Return.Value.DisplayName);
				}
				var linked = adapter.GetLinkedGames(null);
				yield return linked;
				Linked = linked.Return.Value;
				Console.WriteLine("  linked games: {0}", string.Join(", ", Linked.ConvertAll(g => g.DisplayName)));

				try
				{
					// If page size 26 throws ArgumentException, its message lands in
					// PageSizeMistake; a scanner of page size 2 over "state" is then made.
					adapter.CreateGameScanner(26);
				}
				catch (ArgumentException e)
				{
					PageSizeMistake = e.Message;
					Console.WriteLine("  scanner with page size 26: " + e.Message);
				}
				var scanner = adapter.CreateGameScanner(2, "state");
				// NextPage gives null when there is nothing more; each non-null page is yielded
				// before its value is added to Pages, so Pages.Count is the 1-based page number
				// printed.
				for (var page = scanner.NextPage(); page != null; page = scanner.NextPage())
				{
					yield return page;
					Pages.Add(page.Return.Value);
					Console.WriteLine("  scanned page {0}: {1}", Pages.Count, string.Join(", ", page.Return.Value.ConvertAll(g => g.DisplayName)));
				}

				// The matchmaker comes from Game, the first game created, and its Game's name is
				// printed.
				Matchmaker = Game.CreateMatchmaker<ExampleMatchmaker>();
				Console.WriteLine("  matchmaker for game {0}", Matchmaker.Game.DisplayName);
			}

			/// <summary>
			/// Both overloads print the name, ref key and profile key, then every object's data as
			/// JSON; this read-only form adds LastPlayedUtc in the universal sortable "u" format.
			/// </summary>
			private static void print(string what, ReadOnlyGame<PTreeGameObject> game)
			{
				Console.WriteLine("  {0}: \"{1}\" {2}, profile {3}, last played {4:u}", what, game.DisplayName, game.Ref.Key, game.ProfileRef.Key, game.LastPlayedUtc);
				foreach (var pair in game.Objects)
					Console.WriteLine("    {0}: {1}", pair.Key, json(pair.Value.Data));
			}

			private static void print(string what, Game<PTreeGameObject> game)
			{
				// LastActionId may be null and is then shown as "none".
				Console.WriteLine("  {0}: \"{1}\" {2}, profile {3}, last action {4}", what, game.DisplayName, game.Ref.Key, game.ProfileRef.Key, game.LastActionId ?? "none");
				foreach (var pair in game.Objects)
					Console.WriteLine("    {0}: {1}", pair.Key, json(pair.Value.Data));
			}
		}

		/// <summary>
		/// Writes the tree into a StringWriter through ToJsonStream and returns the text; used both
		/// for printed objects and for LocalJson.
		/// </summary>
		public static string json(PTree tree)
		{
			var text = new StringWriter();
			tree.ToJsonStream(text);
			return text.ToString();
		}

		/// <summary>
		/// The host pointed at the server (host:port) and the caller script, as a scene would hold them.
		/// </summary>
		public static Caller Build(string server)
		{
			EngineHost.Reset();
			var host = new GameObject("Beast").AddComponent<Host>();
			host.DevServerURL = server;
			host.DeviceServerEnvironment = ServerEnvironment.Dev;
			// caller.host is set before any frame, so the routine finds it when it first runs.
			var caller = new GameObject("Caller").AddComponent<Caller>();
			caller.host = host;
			return caller;
		}

		public static int Run(string[] args)
		{
			// The server comes from args[1] when there are at least two arguments, otherwise
			// localhost:8080.
			var server = args.Length > 1 ? args[1] : "localhost:8080";
			Console.WriteLine("beast, against the game server at http://{0}/beast:", server);
			var caller = Build(server);
			// Frames are stepped with a 2 ms sleep until the caller finishes or 60 seconds of wall
			// time pass; a timeout leaves Finished false and the result 1.
			var deadline = DateTime.UtcNow.AddSeconds(60);
			while (!caller.Finished && DateTime.UtcNow < deadline)
			{
				EngineHost.Frame();
				Thread.Sleep(2);
			}

			// Beast is taken before the destroy so it can still be called afterwards; the extra
			// frame lets Unity's deferred Destroy take effect before Flush is tried.
			var beast = caller.host.Beast;
			UnityEngine.Object.Destroy(caller.host.gameObject);
			EngineHost.Frame();
			try
			{
				// Only an InvalidOperationException from Flush is caught and printed; any other
				// exception propagates out of Run.
				beast.Flush();
			}
			catch (InvalidOperationException e)
			{
				Console.WriteLine("  host destroyed, then Flush: " + e.Message);
			}
			// The Flush outcome does not count; 0 needs only a finished routine with no exception.
			return caller.Finished && caller.Error == null ? 0 : 1;
		}
	}
}
