// Stand-in for the Unity engine's CanvasRenderer: no drawing, only the alpha of what it draws.
namespace UnityEngine
{
	public class CanvasRenderer : Component
	{
		private float alpha = 1f;

		public float GetAlpha()
		{
			return alpha;
		}

		public void SetAlpha(float alpha)
		{
			this.alpha = alpha;
		}
	}
}
