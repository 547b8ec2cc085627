using UnityEngine;

namespace Joe
{
	/// <summary>
	/// Hands score packets on to be applied (ApplyScorePacketMessage).
	/// </summary>
	public class ScoreMessenger : MonoBehaviour
	{
		public class ScorePacket
		{
		}
	}
}
