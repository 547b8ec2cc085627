/*
 * Turns the Accounts and Games services into coroutines that return game objects. Each public
 * method wraps a private enumerator in a MethodRoutine. The enumerator yields service requests,
 * reads their results, fills a new ROG or G game, and ends by yielding a Return that holds it.
 * Account refs and logged-in refs are fetched once and kept in fields, so later calls reuse them.
 * Login must finish before NewGame or StartGame, which check for logged-in refs when called.
 * GameServiceAdapterHelpers copies the fields the game types share.
 */
using System;
using Dalrovik.Guts.Beast;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Guts.PTree;
using Dalrovik.Platform.Coroutines;
using System.Security.Cryptography.X509Certificates;
using Dalrovik.Guts.Beast.Requests;
using Dalrovik.Guts.Beast.Core;

namespace Dalrovik.Guts.Beast
{
	public class GameServiceAdapter<G,ROG> : BeastContainer
		where G : GameBase,new()
		where ROG : ReadOnlyGameBase,new()
	{
		protected List<AccountRef> accountRefs;
		protected List<AccountRefLoggedIn> loggedInRefs;

		public GameServiceAdapter(Beast beast) 
		{
			this.Beast = beast;
		}
		
		public IRoutine Login()
		{
			return new MethodRoutine( doLogin() );
		}

		public IRoutine Flush()
		{
			return Beast.Flush();
		}

		public IReturnRoutine<List<ROG>> GetLinkedGames(List<string> includeObjects)
		{
			return new MethodRoutine<List<ROG>>(doGetLinkedGames(includeObjects));
		}
		
		public IReturnRoutine<ROG> GetGame(GameRef game, List<string> includeObjects)
		{
			return new MethodRoutine<ROG>(doGetGame(game, includeObjects));
		}

		public IReturnRoutine<G> NewGame( string displayName, List<string> includeObjects)
		{
			// The check runs when the routine is created, not when it runs, so Login must already
			// have completed.
			if (loggedInRefs == null)
			{
				throw new InvalidOperationException("Login not called beforehand");	
			}
			return new MethodRoutine<G>(doNewGame(displayName, includeObjects));
		}

		public IReturnRoutine<G> StartGame(GameRef game, List<string> includeObjects)
		{
			if (loggedInRefs == null)
			{
				throw new InvalidOperationException("Login not called beforehand");
			}
			return new MethodRoutine<G>(doStartGame(game, includeObjects));
		}

		public GamesScanner<ROG> CreateGameScanner(int pageSize, params string[] objectNames)
		{
			// The scanner gets this adapter's Beast so it can reach the services.
			return new GamesScanner<ROG>(pageSize, objectNames) { Beast = Beast };
		}

		System.Collections.IEnumerator ensureRefs()
		{
			if (accountRefs != null)
			{
				yield break;
			}

			var refsReq = Beast.GetService<AccountsService>().GetAccountRefs();
			yield return refsReq;
			accountRefs = refsReq.Return.Value;
		}

		System.Collections.IEnumerator ensureLoggedInRefs()
		{
			if (loggedInRefs != null)
			{
				yield break;
			}

			var loginReq = Beast.GetService<AccountsService>().Login();
			yield return loginReq;
			loggedInRefs = loginReq.Return.Value.AccountRefs;
		}

		System.Collections.IEnumerator doLogin()
		{
			yield return ensureLoggedInRefs();
		}

		System.Collections.IEnumerator doGetLinkedGames(List<string> includeObjects)
		{
			// The nested enumerator is yielded so the refs are loaded before accountRefs is passed
			// to the games service.
			yield return ensureRefs();

			var gamesReq = Beast.GetService<GamesService>().GetLinkedGames(accountRefs,
				Beast.Environment.CurrentCoreClientVersion, includeObjects);
			yield return gamesReq;
				
			var games = new List<ROG>();
			// Each returned game is turned into a fresh ROG, and the list keeps the service's
			// order.
			foreach (var gameData in gamesReq.Return.Value)
			{
				ROG gameOut = new ROG();
				GameServiceAdapterHelpers.FillReadOnlyGame(this.Beast, gameOut, gameData);
				games.Add(gameOut);
			}

			yield return new Return<List<ROG>>(games);
		}

		System.Collections.IEnumerator doGetGame(GameRef gameRef, List<string> includeObjects)
		{
			yield return ensureRefs();

			var resp = Beast.GetService<GamesService>().GetGame(Beast.Environment.CurrentCoreClientVersion,
    			gameRef, includeObjects);
			yield return resp;
			
			Game gameData = resp.Return.Value;
				
			var gameOut = new ROG();
			GameServiceAdapterHelpers.FillReadOnlyGame(this.Beast, gameOut, gameData);

			yield return new Return<ROG>(gameOut);
		}

		System.Collections.IEnumerator doNewGame(string displayName, List<string> includeObjects)
		{
			var req = new NewGameRequest();
			req.IncludeObjects = includeObjects;
			req.ProfileRequest = new NewProfileRequest();
			req.ProfileRequest.ProfileDisplayName = displayName;
			req.ProfileRequest.ClientVersion = Beast.Environment.CurrentCoreClientVersion;

			// The profile request inside NewGameRequest gives the new profile its display name and
			// the current client version.
			var resp = Beast.GetService<GamesService>().NewGame(loggedInRefs, req);
			yield return resp;
			
			Game gameData = resp.Return.Value.Game;
			SessionResponse session = resp.Return.Value.ProfileSession;
				
			var gameOut = new G();
			GameServiceAdapterHelpers.FillReadOnlyGame(this.Beast, gameOut, gameData);
			// The read-only fields are filled first, and then FillGame adds the session data that
			// a G carries.
			FillGame( gameOut, session, gameData );

			yield return new Return<G>(gameOut);
		}
		
		System.Collections.IEnumerator doStartGame( GameRef gameRef, List<string> includeObjects )
		{			
			var req = new StartGameRequest();
			req.Ref = gameRef;
			req.IncludeObjects = includeObjects;
			req.ClientVersion = Beast.Environment.CurrentCoreClientVersion;
			
			var resp = Beast.GetService<GamesService>().StartGame(loggedInRefs, req);
			yield return resp;
			
			Game gameData = resp.Return.Value.Game;
			SessionResponse session = resp.Return.Value.ProfileSession;
				
			var gameOut = new G();
			GameServiceAdapterHelpers.FillReadOnlyGame(this.Beast, gameOut, gameData);
			FillGame( gameOut, session, gameData );
			
			yield return new Return<G>(gameOut);
		}
		
		void FillGame(GameBase game, SessionResponse session, Game gameData)
		{
			game.AuthToken = session.Session.AuthToken;
			game.Auth = loggedInRefs;
			game.Profile = session.Profile;
			game.LastActionId = gameData.LastActionId;
			game.Beast = Beast;
		}
	}
	
	static class GameServiceAdapterHelpers
	{
		internal static void FillReadOnlyGame(Beast beast, ReadOnlyGameBase game, Game gameData)
		{
			game.ProfileRef = gameData.ProfileRef;
			game.Ref = gameData.Ref;
			game.DisplayName = gameData.DisplayName;
			game.Beast = beast;
			var lastPlayed = gameData.LastPlayed;
			// The wire time is in nanoseconds while DateTime takes milliseconds. Multiplying by
			// 1e-6 and truncating turns 123456789 ns into 123 ms.
			game.LastPlayedUtc = new System.DateTime(lastPlayed.Year, lastPlayed.Month, lastPlayed.Day, 
			                                         lastPlayed.Hour, lastPlayed.Minute, lastPlayed.Second,
			                                         (int)(lastPlayed.Nanosecond * 1e-6), DateTimeKind.Utc);

			// Each object is handed to the game's UpdateObject, which decides how to store it.
			foreach(var obj in gameData.GameObjects)
			{
				game.UpdateObject( obj );
			}
		}
	}
}
