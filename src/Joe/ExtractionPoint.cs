using UnityEngine;

namespace Joe.Battle
{
	/// <summary>
	/// The point of a level the player is extracted at (ExtractionPointSpawnedMessage).
	/// </summary>
	public class ExtractionPoint : MonoBehaviour
	{
	}
}
