using UnityEngine;

namespace Dalrovik.Platform.Coroutines
{
	/// <summary>
	/// The component that steps its routines once every frame, paused play or not.
	/// </summary>
	public class Coroutines : MonoBehaviour
	{
		private Routines routines = new Routines();

		public void Add(IRoutine routine)
		{
			this.routines.Add(routine);
		}

		private void Update()
		{
			this.routines.Update();
		}
	}
}
