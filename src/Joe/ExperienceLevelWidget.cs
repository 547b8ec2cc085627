using UnityEngine;

namespace Joe
{
	/// <summary>
	/// The widget showing the player's experience level.
	/// </summary>
	public class ExperienceLevelWidget : MonoBehaviour
	{
	}
}
