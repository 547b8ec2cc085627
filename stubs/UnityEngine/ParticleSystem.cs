// Stand-in for the Unity engine's ParticleSystem: no particles, only the playback time. The engine's
// own playback is not stood in: time moves only when Simulate is called.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public float time { get; private set; }

		/// <summary>
		/// Advances by t seconds, after going back to the start with restart; withChildren does the
		/// same to the particle systems under this one.
		/// </summary>
		public void Simulate(float t, bool withChildren, bool restart)
		{
			if (restart)
				time = 0f;
			time += t;
			if (!withChildren)
				return;
			foreach (var child in GetComponentsInChildren<ParticleSystem>())
				if (child != this)
					child.Simulate(t, false, restart);
		}
	}
}
