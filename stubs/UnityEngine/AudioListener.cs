// Stand-in for the Unity engine's AudioListener: no sound here, only whether all of it is paused.
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}
}
