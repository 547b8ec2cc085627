using UnityEngine;

namespace Joe.Battle
{
	/// <summary>
	/// An object of a level that can be activated; its state is asked for with GetActivatableStateMessage.
	/// </summary>
	public class Activatable : MonoBehaviour
	{
		public class ActivatableState
		{
		}
	}
}
