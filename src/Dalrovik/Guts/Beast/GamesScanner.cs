/*
 * Pages through games found by scanning profiles. Each NextPage call asks the profiles service for
 * one page after the stored cursor, fetches the games of that page's profiles, and fills them as G
 * objects. It then saves the next cursor, and when the service returns no cursor the scanner is
 * finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.Profiles;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
	public sealed class GamesScanner<G> : BeastContainer
	where G : ReadOnlyGameBase,new()
	{
		private int pageSize;
		private byte[] cursor;
		private bool finished;
		private List<string> objectNames;

		internal GamesScanner(int pageSize, params string[] objectNames)
		{
			// Page sizes above 25 throw.
			if (pageSize > 25)
			{
				throw new ArgumentException("exceeded limit of profile scan page size");
			}

			this.pageSize = pageSize;
			this.objectNames = new List<string>();
			if (objectNames != null)
			{	
				this.objectNames.AddRange(objectNames);
			}
		}

		public IReturnRoutine<List<G>> NextPage()
		{
			if (finished) 
			{
				// After the last page, callers get null instead of a routine, so they must check
				// for it.
				return null;
			}

			var routine = new MethodRoutine<List<G>>(doNextPage());
			this.ServiceViaBeast( routine );
			return routine;
		}

		System.Collections.IEnumerator doNextPage()
		{
			var profileService = this.Beast.GetService<ProfilesService>();

			var req = profileService.ScanProfiles(pageSize, cursor, new Core.ServiceObjectRef("games", "g", string.Empty));
			yield return req;

			var resp = req.Return.Value;
				
			var profileRefs = new List<ProfileRef>();
			foreach(var profile in resp.Profiles)
			{
				profileRefs.Add( profile.Ref );
			}

			IReturnRoutine<List<Game>> gamesReq = null;
				
			// A page with no profiles skips the games request and yields an empty list.
			if (profileRefs.Count > 0)
			{
				gamesReq = this.Beast.GetService<GamesService>().GetGamesFromProfiles(this.Beast.Environment.CurrentCoreClientVersion,
					profileRefs, objectNames); 
				yield return gamesReq;
			}
				
			var returned = new List<G>();
			if (gamesReq != null)
			{
				foreach(var gameRaw in gamesReq.Return.Value)
				{
					var game = new G();
					GameServiceAdapterHelpers.FillReadOnlyGame(this.Beast, game, gameRaw);
					returned.Add( game );
				}
			}
				
			cursor = resp.NextPageCursor;
			// A null cursor marks the last page, and the next NextPage call returns null.
			if (cursor == null)
				finished = true;

			yield return new Return<List<G>>(returned);
		}
	}
}
