using UnityEngine;

namespace Dalrovik.Guts
{
	/// <summary>
	/// Base of the game's data assets: settings edited in the inspector and kept as assets, not
	/// attached to an object of the scene.
	/// </summary>
	public class Data : ScriptableObject
	{
	}
}
