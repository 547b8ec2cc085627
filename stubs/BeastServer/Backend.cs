// Stand-in for the game server's accounts, profiles and games services (not rebuilt): accounts, profiles
// and games kept in memory, game objects as the project's own PTree, changed by the state changes' own Apply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Guts.Beast.Matchmaking;
using Newtonsoft.Json.Linq;
using Thrift;
using Local = Dalrovik.Guts.Beast;
using PTree = Dalrovik.Guts.PTree.PTree;

namespace BeastServer
{
	public class Backend : AccountService.Iface, ProfileService.Iface, GameService.Iface
	{
		private class StoredGame
		{
			public Game Header;
			public Dictionary<string, PTree> Objects = new Dictionary<string, PTree>();
			public List<string> Accounts;
			public string Session;
		}

		private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
		private readonly Dictionary<string, LocaleInfo> locales = new Dictionary<string, LocaleInfo>();
		private readonly List<Profile> profiles = new List<Profile>();
		private readonly List<StoredGame> games = new List<StoredGame>();

		/// <summary>
		/// Each account gets a token at its first login and keeps it.
		/// </summary>
		public AuthResponse Login(LoginRequest request)
		{
			var loggedIn = new List<AccountRefLoggedIn>();
			foreach (var account in request.AccountRefs)
			{
				var key = keyOf(account.AccountRef);
				if (!tokens.ContainsKey(key))
					tokens[key] = Guid.NewGuid().ToString("N");
				locales[key] = account.Metadata.LocaleInfo;
				loggedIn.Add(new AccountRefLoggedIn(account.AccountRef, tokens[key]));
			}
			return new AuthResponse(loggedIn);
		}

		/// <summary>
		/// Pages through the profiles in the order made; the cursor is the index of the next one.
		/// </summary>
		public ScanProfilesResponse ScanProfiles(int pageSize, byte[] cursor, ServiceObjectRef objectRef)
		{
			if (pageSize <= 0)
				throw error("page size must be positive");
			var matching = profiles.FindAll(p => p.ObjectReferences.Exists(r => r.ServiceName == objectRef.ServiceName
				&& r.ObjectType == objectRef.ObjectType && (objectRef.ObjectId == string.Empty || r.ObjectId == objectRef.ObjectId)));
			int start = cursor == null ? 0 : int.Parse(Encoding.UTF8.GetString(cursor));
			var response = new ScanProfilesResponse();
			response.Profiles = matching.GetRange(start, Math.Max(0, Math.Min(pageSize, matching.Count - start)));
			if (start + pageSize < matching.Count)
				response.NextPageCursor = Encoding.UTF8.GetBytes((start + pageSize).ToString());
			return response;
		}

		public List<Game> GetLinkedGames(List<AccountRef> accountRefs, Dalrovik.Guts.Beast.Core.Version clientVersion, List<string> includeObjects)
		{
			var keys = accountRefs.ConvertAll(keyOf);
			var found = games.FindAll(g => g.Accounts.Exists(keys.Contains));
			return found.ConvertAll(g => view(g, includeObjects));
		}

		public Game GetGame(Dalrovik.Guts.Beast.Core.Version clientVersion, GameRef game, List<string> includeObjects)
		{
			return view(find(game), includeObjects);
		}

		public List<Game> GetGamesFromProfiles(Dalrovik.Guts.Beast.Core.Version clientVersion, List<ProfileRef> profileRefs, List<string> includeObjects)
		{
			var found = new List<Game>();
			foreach (var profileRef in profileRefs)
			{
				foreach (var game in games.FindAll(g => g.Header.ProfileRef.Key == profileRef.Key))
					found.Add(view(game, includeObjects));
			}
			return found;
		}

		/// <summary>
		/// A new profile with the display name, and its game, linked to the logged-in accounts.
		/// </summary>
		public GameSessionResponse NewGame(List<AccountRefLoggedIn> auth, NewGameRequest request)
		{
			var accounts = accountsOf(auth);
			var now = timestamp();
			var gameRef = new GameRef();
			gameRef.Key = Guid.NewGuid().ToString("N");
			var profile = new Profile(new ProfileRef(Guid.NewGuid().ToString("N")), now, now,
				request.ProfileRequest.ProfileDisplayName, locales[accounts[0]]);
			profile.ObjectReferences = new List<ServiceObjectRef> { new ServiceObjectRef("games", "g", gameRef.Key) };
			profiles.Add(profile);

			var game = new StoredGame();
			game.Header = new Game();
			game.Header.Ref = gameRef;
			game.Header.ProfileRef = profile.Ref;
			game.Header.DisplayName = profile.DisplayName;
			game.Header.LastPlayed = now;
			game.Accounts = accounts;
			games.Add(game);
			return new GameSessionResponse(openSession(game), view(game, request.IncludeObjects));
		}

		/// <summary>
		/// Opens a new session on a game of the logged-in accounts; an older session can make no more actions.
		/// </summary>
		public GameSessionResponse StartGame(List<AccountRefLoggedIn> auth, StartGameRequest request)
		{
			var accounts = accountsOf(auth);
			var game = find(request.Ref);
			if (!game.Accounts.Exists(accounts.Contains))
				throw error("game " + request.Ref.Key + " is not one of these accounts'");
			game.Header.LastPlayed = timestamp();
			return new GameSessionResponse(openSession(game), view(game, request.IncludeObjects));
		}

		/// <summary>
		/// Applies the actions' state changes in order with the session's token; the new last action id is
		/// the last action's.
		/// </summary>
		public ApplyActionsResponse ApplyActions(List<AccountRefLoggedIn> auth, string authToken, GameRef gameRef, List<Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId)
		{
			accountsOf(auth);
			var game = find(gameRef);
			if (game.Session != authToken)
				throw error("no open session of game " + gameRef.Key + " with this token");
			foreach (var action in actions)
			{
				foreach (var change in action.Changes)
				{
					string objectName;
					var local = localChange(change, out objectName);
					if (!game.Objects.ContainsKey(objectName))
						game.Objects[objectName] = new PTree();
					try
					{
						local.Apply(game.Objects[objectName]);
					}
					catch (Exception e)
					{
						throw error(string.Format("action {0}: {1}", action.Name, e.Message));
					}
				}
				game.Header.LastActionId = action.Id;
			}
			game.Header.LastPlayed = timestamp();
			var response = new ApplyActionsResponse();
			response.LastActionId = game.Header.LastActionId ?? lastActionId ?? string.Empty;
			return response;
		}

		/// <summary>
		/// The service interface declares GetGames and CreateOrUpdateMatchmaking, but here neither
		/// call is carried out: each throws a TApplicationException of type UnknownMethod, and the
		/// game is left to do without the result.
		/// </summary>
		public List<Game> GetGames(Dalrovik.Guts.Beast.Core.Version clientVersion, List<GameRef> games, List<string> includeObjects) { throw notServed("GetGames"); }
		public Player CreateOrUpdateMatchmaking(List<AccountRefLoggedIn> auth, string authToken, GameRef game, int rank) { throw notServed("CreateOrUpdateMatchmaking"); }

		/// <summary>
		/// The wire's state change as the client's own, so its Apply makes the change; values from their JSON.
		/// </summary>
		private static Local.BaseStateChange localChange(StateChange change, out string objectName)
		{
			if (change.Set_ != null)
			{
				objectName = change.Set_.ObjectName;
				return new Local.SetStateChange(objectName, change.Set_.KeyPath, json(change.Set_.Data));
			}
			if (change.SetMulti != null)
			{
				objectName = change.SetMulti.ObjectName;
				var pairs = new List<object>();
				foreach (var arg in change.SetMulti.Changes)
				{
					pairs.Add(arg.KeyPath);
					pairs.Add(json(arg.Data));
				}
				return new Local.SetMultiStateChange(objectName, change.SetMulti.BaseKeyPath, pairs.ToArray());
			}
			if (change.Append != null)
			{
				objectName = change.Append.ObjectName;
				return new Local.AppendStateChange(objectName, change.Append.KeyPath, json(change.Append.Data));
			}
			if (change.Remove != null)
			{
				objectName = change.Remove.ObjectName;
				return new Local.RemoveStateChange(objectName, change.Remove.KeyPaths.ToArray());
			}
			if (change.RemoveSafe != null)
			{
				objectName = change.RemoveSafe.ObjectName;
				return new Local.RemoveSafeStateChange(objectName, change.RemoveSafe.KeyPaths.ToArray());
			}
			if (change.PopFront != null)
			{
				objectName = change.PopFront.ObjectName;
				return new Local.PopFrontStateChange(objectName, change.PopFront.KeyPath);
			}
			if (change.PopBack != null)
			{
				objectName = change.PopBack.ObjectName;
				return new Local.PopBackStateChange(objectName, change.PopBack.KeyPath);
			}
			throw error("a state change with no change in it");
		}

		private static JToken json(byte[] data)
		{
			return data == null ? JValue.CreateNull() : JToken.Parse(Encoding.UTF8.GetString(data));
		}

		/// <summary>
		/// The game with the asked objects (all when none are asked), each as its tree's JSON.
		/// </summary>
		private static Game view(StoredGame stored, List<string> includeObjects)
		{
			var game = new Game();
			game.Ref = stored.Header.Ref;
			game.ProfileRef = stored.Header.ProfileRef;
			game.DisplayName = stored.Header.DisplayName;
			game.LastPlayed = stored.Header.LastPlayed;
			game.LastActionId = stored.Header.LastActionId;
			game.GameObjects = new List<GameObject>();
			foreach (var pair in stored.Objects)
			{
				if (includeObjects != null && includeObjects.Count > 0 && !includeObjects.Contains(pair.Key))
					continue;
				var text = new StringWriter();
				pair.Value.ToJsonStream(text);
				var gameObject = new GameObject();
				gameObject.Name = pair.Key;
				gameObject.EncodedPTree = Encoding.UTF8.GetBytes(text.ToString());
				game.GameObjects.Add(gameObject);
			}
			return game;
		}

		private SessionResponse openSession(StoredGame game)
		{
			game.Session = Guid.NewGuid().ToString("N");
			var profile = profiles.Find(p => p.Ref.Key == game.Header.ProfileRef.Key);
			return new SessionResponse(profile, new ProfileSession(game.Session, timestamp()));
		}

		private StoredGame find(GameRef gameRef)
		{
			var game = games.Find(g => g.Header.Ref.Key == gameRef.Key);
			if (game == null)
				throw error("no game " + gameRef.Key);
			return game;
		}

		/// <summary>
		/// The keys of the accounts, each checked against the token its login gave.
		/// </summary>
		private List<string> accountsOf(List<AccountRefLoggedIn> auth)
		{
			var keys = new List<string>();
			foreach (var account in auth)
			{
				var key = keyOf(account.AccountRef);
				string token;
				if (!tokens.TryGetValue(key, out token) || token != account.AuthToken)
					throw error("account " + key + " is not logged in");
				keys.Add(key);
			}
			if (keys.Count == 0)
				throw error("no account logged in");
			return keys;
		}

		private static string keyOf(AccountRef account)
		{
			return account.ServiceName + ":" + account.ServiceId;
		}

		private static Timestamp timestamp()
		{
			var now = DateTime.UtcNow;
			var stamp = new Timestamp();
			stamp.Year = now.Year;
			stamp.Month = now.Month;
			stamp.Day = now.Day;
			stamp.Hour = now.Hour;
			stamp.Minute = now.Minute;
			stamp.Second = now.Second;
			stamp.Nanosecond = now.Millisecond * 1000000;
			return stamp;
		}

		private static ServiceError error(string reason)
		{
			var error = new ServiceError();
			error.Reason = reason;
			return error;
		}

		/// <summary>
		/// What this stand-in does not serve: the calls the game does not make, and the in-process Begin_
		/// and End_ forms the Processor does not use.
		/// </summary>
		private static TApplicationException notServed(string name)
		{
			return new TApplicationException(TApplicationException.ExceptionType.UnknownMethod, "not served: " + name);
		}

		public IAsyncResult Begin_Login(AsyncCallback callback, object state, LoginRequest request) { throw notServed("Begin_Login"); }
		public AuthResponse End_Login(IAsyncResult asyncResult) { throw notServed("End_Login"); }
		public IAsyncResult Begin_ScanProfiles(AsyncCallback callback, object state, int pageSize, byte[] cursor, ServiceObjectRef objectRef) { throw notServed("Begin_ScanProfiles"); }
		public ScanProfilesResponse End_ScanProfiles(IAsyncResult asyncResult) { throw notServed("End_ScanProfiles"); }
		public IAsyncResult Begin_GetLinkedGames(AsyncCallback callback, object state, List<AccountRef> accountRefs, Dalrovik.Guts.Beast.Core.Version clientVersion, List<string> includeObjects) { throw notServed("Begin_GetLinkedGames"); }
		public List<Game> End_GetLinkedGames(IAsyncResult asyncResult) { throw notServed("End_GetLinkedGames"); }
		public IAsyncResult Begin_GetGame(AsyncCallback callback, object state, Dalrovik.Guts.Beast.Core.Version clientVersion, GameRef game, List<string> includeObjects) { throw notServed("Begin_GetGame"); }
		public Game End_GetGame(IAsyncResult asyncResult) { throw notServed("End_GetGame"); }
		public IAsyncResult Begin_GetGames(AsyncCallback callback, object state, Dalrovik.Guts.Beast.Core.Version clientVersion, List<GameRef> games, List<string> includeObjects) { throw notServed("Begin_GetGames"); }
		public List<Game> End_GetGames(IAsyncResult asyncResult) { throw notServed("End_GetGames"); }
		public IAsyncResult Begin_GetGamesFromProfiles(AsyncCallback callback, object state, Dalrovik.Guts.Beast.Core.Version clientVersion, List<ProfileRef> profiles, List<string> includeObjects) { throw notServed("Begin_GetGamesFromProfiles"); }
		public List<Game> End_GetGamesFromProfiles(IAsyncResult asyncResult) { throw notServed("End_GetGamesFromProfiles"); }
		public IAsyncResult Begin_NewGame(AsyncCallback callback, object state, List<AccountRefLoggedIn> auth, NewGameRequest request) { throw notServed("Begin_NewGame"); }
		public GameSessionResponse End_NewGame(IAsyncResult asyncResult) { throw notServed("End_NewGame"); }
		public IAsyncResult Begin_StartGame(AsyncCallback callback, object state, List<AccountRefLoggedIn> auth, StartGameRequest request) { throw notServed("Begin_StartGame"); }
		public GameSessionResponse End_StartGame(IAsyncResult asyncResult) { throw notServed("End_StartGame"); }
		public IAsyncResult Begin_ApplyActions(AsyncCallback callback, object state, List<AccountRefLoggedIn> auth, string authToken, GameRef game, List<Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId) { throw notServed("Begin_ApplyActions"); }
		public ApplyActionsResponse End_ApplyActions(IAsyncResult asyncResult) { throw notServed("End_ApplyActions"); }
		public IAsyncResult Begin_CreateOrUpdateMatchmaking(AsyncCallback callback, object state, List<AccountRefLoggedIn> auth, string authToken, GameRef game, int rank) { throw notServed("Begin_CreateOrUpdateMatchmaking"); }
		public Player End_CreateOrUpdateMatchmaking(IAsyncResult asyncResult) { throw notServed("End_CreateOrUpdateMatchmaking"); }
	}
}
