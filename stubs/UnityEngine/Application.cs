// Stand-in for the Unity engine's Application: additive scene loading. Scene files are not read: a
// scene is the objects the host registered under its name (EngineHost.AddScene).
namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Adds a copy of the scene's objects to the running scene at the next frame, as Unity does,
		/// as one root object named after the scene; a scene not registered is logged and nothing is
		/// loaded.
		/// </summary>
		public static void LoadLevelAdditive(string name)
		{
			if (!EngineHost.scenes.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			EngineHost.levelsToAdd.Add(name);
		}
	}
}
