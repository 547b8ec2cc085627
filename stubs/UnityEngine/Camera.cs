// Stand-in for the Unity engine's Camera: no rendering, only the settings the project reads and writes.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float aspect { get; set; } = 16f / 9f;
		public RenderTexture targetTexture { get; set; }
	}
}
