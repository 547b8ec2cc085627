using System.Collections.Generic;
using UnityEngine;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// A set of routines stepped together by Update, once each a call; finished ones leave the set
	/// and an error that ended one is logged.
	/// </summary>
	public class Routines
	{
		private List<IRoutine> routines = new List<IRoutine>();

		public void Add(IRoutine routine)
		{
			this.routines.Add(routine);
		}

		public void Update()
		{
			foreach (var routine in this.routines.ToArray())
			{
				if (!routine.Done)
					routine.Step();
				if (routine.Done)
				{
					this.routines.Remove(routine);
					if (routine.Exception != null)
						Debug.LogException(routine.Exception);
				}
			}
		}

		public void KillAll()
		{
			foreach (var routine in this.routines.ToArray())
				routine.Kill();
			this.routines.Clear();
		}
	}
}
