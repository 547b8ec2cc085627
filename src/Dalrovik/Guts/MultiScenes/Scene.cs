using System;

namespace Dalrovik.Guts.MultiScenes
{
	/// <summary>
	/// A scene of a multi-scene, by the name it is loaded with.
	/// </summary>
	[Serializable]
	public class Scene
	{
		public string name;
	}
}
