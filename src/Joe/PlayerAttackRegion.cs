using UnityEngine;

namespace Joe
{
	/// <summary>
	/// A region around the player where enemies can be attacked.
	/// </summary>
	public class PlayerAttackRegion : MonoBehaviour
	{
	}
}
