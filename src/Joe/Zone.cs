using UnityEngine;

namespace Joe.Battle
{
	/// <summary>
	/// A zone of a level, played in waves (WaveStartedMessage).
	/// </summary>
	public class Zone : MonoBehaviour
	{
	}
}
