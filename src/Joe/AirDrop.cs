using UnityEngine;

namespace Joe
{
	/// <summary>
	/// A drop from the air that the player can collect.
	/// </summary>
	public class AirDrop : MonoBehaviour
	{
	}
}
