// Stand-in for the Unity engine's Application: additive scene loading. Scene files are not read: a
// scene is the objects the host registered under its name (EngineHost.AddScene).
namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Adds a copy of the scene's objects to the running scene, as one root object named after
		/// the scene; a scene not registered is logged and nothing is loaded.
		/// </summary>
		public static void LoadLevelAdditive(string name)
		{
			GameObject scene;
			if (!EngineHost.scenes.TryGetValue(name, out scene))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Object.Instantiate(scene).name = name;
		}
	}
}
