using System;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Platform.Coroutines;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Guts.Beast.Accounts;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Base for games that can send actions; callers set Auth and AuthToken before ApplyActions,
	/// since both go with every request.
	/// </summary>
	public abstract class GameBase : ReadOnlyGameBase
	{
		protected GameBase () : base()
		{
		}
		
		/// <summary>
		/// The Auth token for interacting with the account-based services.
		/// </summary>
		/// <value>The auth token.</value>
		public string AuthToken { get; internal set; }
		
		/// <summary>
		/// The list of services this game cares about.
		/// </summary>
		/// <value>The auth.</value>
		public List<AccountRefLoggedIn> Auth { get; internal set; }

		/// <summary>
		/// The player's profile. This is a special platform-specific game object, and does not follow the normal "Game Object" pattern.
		/// </summary>
		public Profile Profile { get; internal set; }

		public string LastActionId
		{
			get ;
			protected internal set;
		}
		
		/// <summary>
		/// Changes the given objects in this game on the server.
		/// </summary>
		/// <param name="actions">Actions to be applied.</param>
		public MethodRoutine ApplyActions(List<Action> actions)
		{
			// The list is copied so callers may change or reuse theirs after this returns without
			// altering the queued request.
			var applyActionsRoutine = new MethodRoutine(doApplyActions(new List<Action>(actions)));
			ServiceViaBeast(applyActionsRoutine);
			return applyActionsRoutine;
		}
		
		/// <summary>
		/// Forces the current set of changes to this game be serviced.
		/// </summary>
		public IRoutine Flush()
		{
			return Beast.Flush();
		}

		/// <summary>
		/// Creates the matchmaker of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of the matchmaker.</typeparam>
		public T CreateMatchmaker<T>() where T : Matchmaker, new()
		{
			var matchmaker = new T();
			matchmaker.Game = this;
			matchmaker.Beast = this.Beast;
			return matchmaker;
		}

		private IEnumerator doApplyActions(List<Action> actions)
		{
			var baseActions = new List<Dalrovik.Guts.Beast.Games.Action>();
			foreach (Action a in actions)
			{
				baseActions.Add(a);
			}
			// LastActionId is passed as a delegate so the id is read when the request is built,
			// not now; queued calls then chain on the id the previous one stored.
			var actionReq = Beast.GetService<GamesService>().ApplyActionsLazyId(Auth, AuthToken, Ref, baseActions, () => { return LastActionId; });
			yield return actionReq;
			// Runs only after the request finishes, so the next ApplyActions picks up this id
			// through the delegate above.
			LastActionId = actionReq.Return.Value.LastActionId;
		}
	}
}
