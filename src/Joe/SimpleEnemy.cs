using UnityEngine;
using Joe.Battle;

namespace Joe
{
	/// <summary>
	/// An enemy of a level; the player can target it.
	/// </summary>
	public class SimpleEnemy : MonoBehaviour, ITargetable
	{
	}
}
