using System.Collections;
using System.Collections.Generic;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// Runs the routines (IRoutine or IEnumerator) one after the other; an error ends the sequence.
	/// </summary>
	public class SequenceRoutine : MethodRoutine
	{
		public SequenceRoutine(List<object> routines) : base(Run(routines))
		{
		}

		private static IEnumerator Run(List<object> routines)
		{
			foreach (var routine in routines)
				yield return routine;
		}
	}
}
