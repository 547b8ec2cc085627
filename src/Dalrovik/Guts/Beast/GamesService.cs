/*
 * Exposes the games calls as methods that each return a routine for the reply. Every method takes
 * a fresh request from the base Service and binds a GameService.Client to that request's read and
 * write protocols. It then writes the call through the client and hands the request, plus the
 * client's matching recv_ method, to Submit for reading the reply. ApplyActionsLazyId differs only
 * in moving the write into the request's PreSubmit hook.
 */
using System;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Calls of the games service.
	/// </summary>
	public class GamesService : Service
	{
		public static string Id()
		{
			return "games";
		}

		public static void Install(ServiceRegistry registry)
		{
			// The factory ignores environment and accountProviders; each service it builds needs
			// only the worker.
			registry.Register(Id(), (worker, environment, accountProviders) => new GamesService(worker));
		}

		public GamesService(IRequestWorker worker) : base(Id(), worker)
		{
		}

		public IReturnRoutine<Game> GetGame(Core.Version clientVersion, GameRef game, List<string> includeObjects)
		{
			var request = NewRequest();
			// A new client per request keeps each call on that request's own protocols, so calls
			// never share a client.
			var client = newClient(request);
			client.send_GetGame(null, null, clientVersion, game, includeObjects);
			return Submit(request, client.recv_GetGame);
		}

		public IReturnRoutine<List<Game>> GetLinkedGames(List<AccountRef> accountRefs, Core.Version clientVersion, List<string> includeObjects)
		{
			var request = NewRequest();
			var client = newClient(request);
			client.send_GetLinkedGames(null, null, accountRefs, clientVersion, includeObjects);
			return Submit(request, client.recv_GetLinkedGames);
		}

		public IReturnRoutine<List<Game>> GetGamesFromProfiles(Core.Version clientVersion, List<ProfileRef> profiles, List<string> includeObjects)
		{
			var request = NewRequest();
			var client = newClient(request);
			client.send_GetGamesFromProfiles(null, null, clientVersion, profiles, includeObjects);
			return Submit(request, client.recv_GetGamesFromProfiles);
		}

		public IReturnRoutine<GameSessionResponse> NewGame(List<AccountRefLoggedIn> auth, NewGameRequest newGameRequest)
		{
			var request = NewRequest();
			var client = newClient(request);
			client.send_NewGame(null, null, auth, newGameRequest);
			return Submit(request, client.recv_NewGame);
		}

		public IReturnRoutine<GameSessionResponse> StartGame(List<AccountRefLoggedIn> auth, StartGameRequest startGameRequest)
		{
			var request = NewRequest();
			var client = newClient(request);
			client.send_StartGame(null, null, auth, startGameRequest);
			return Submit(request, client.recv_StartGame);
		}

		/// <summary>
		/// The call is written when the worker serializes the request, not now: then each action's
		/// PreSubmitUpdate runs and lastActionId is read, so it gives the id the call before this one left.
		/// </summary>
		public IReturnRoutine<ApplyActionsResponse> ApplyActionsLazyId(List<AccountRefLoggedIn> auth, string authToken,
			GameRef game, List<Games.Action> actions, Func<string> lastActionId)
		{
			var request = NewRequest();
			var client = newClient(request);
			// The lambda captures actions and lastActionId by reference, so changes made to the
			// list before the hook runs are still sent.
			request.PreSubmit = r =>
			{
				foreach (var action in actions)
				{
					// Actions that are not PreSubmitUpdate are sent unchanged; every update runs
					// before send_ApplyActions, so the written actions carry their updated state.
					if (action is PreSubmitUpdate)
						(action as PreSubmitUpdate).PreSubmitUpdate();
				}
				client.send_ApplyActions(null, null, auth, authToken, game, actions, lastActionId());
			};
			return Submit(request, client.recv_ApplyActions);
		}

		private static GameService.Client newClient(IRequest request)
		{
			return new GameService.Client(request.ReadProtocol, request.WriteProtocol);
		}
	}
}
