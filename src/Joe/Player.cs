using UnityEngine;

namespace Joe
{
	/// <summary>
	/// The player's character.
	/// </summary>
	public class Player : MonoBehaviour
	{
		public class Weapon
		{
		}
	}
}
