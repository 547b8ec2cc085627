// Stand-ins for the Unity engine's textures: no pixels, only the active render target.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }
	}
}
