// Stand-in for the Unity engine's MonoBehaviour: the base of every script.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
	}
}
