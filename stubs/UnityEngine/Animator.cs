// Stand-in for the Unity engine's Animator: no animation, a behaviour that can be found and destroyed.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
