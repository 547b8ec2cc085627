using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	/// <summary>
	/// Game whose objects are all of type T, keyed by name in Objects.
	/// </summary>
	public class Game<T>: GameBase  where T : GameObjectBase, new()
	{
		public Game() : base()
		{
			Objects = new Dictionary<string, T>();
		}
		
		/// <summary>
		/// Objects in this game.
		/// </summary>
		public Dictionary<string, T> Objects
		{
			get;
			private set;
		}
		
		/// <summary>
		/// Updates objects in this game from those on the server.
		/// </summary>
		/// <param name="objectNames">Names of objects to update, or all objects if none given.</param>
		public IRoutine Refresh(params string[] objectNames)
		{
			// An empty name list means every object is refreshed; the array is copied so later
			// changes by the caller do not reach the request.
			var getGameRoutine = new MethodRoutine(doRefresh(new List<string>(objectNames)));
			ServiceViaBeast(getGameRoutine);
			return getGameRoutine;
		}
		
		private IEnumerator doRefresh(List<string> objectNames)
		{
			var resp = Beast.GetService<GamesService>().GetGame(Beast.Environment.CurrentCoreClientVersion, Ref, objectNames);
			yield return resp;
			// Runs only once the response arrives; objects change in place rather than Objects
			// being replaced.
			GameServiceAdapterHelpers.FillReadOnlyGame(Beast, this, resp.Return.Value);
		}

		public override void UpdateObject(Dalrovik.Guts.Beast.Games.GameObject obj)
		{
			UpdateObjectDefault<T>(Objects, obj);
		}
	}
}
