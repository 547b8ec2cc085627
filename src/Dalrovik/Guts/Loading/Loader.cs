using UnityEngine;

namespace Dalrovik.Guts.Loading
{
	/// <summary>
	/// Makes objects from prefabs and starts them.
	/// </summary>
	public static class Loader
	{
		/// <summary>
		/// Clones the prefab (a GameObject or one of its components) under the parent, putting it
		/// and everything under it on the layer; null for no prefab.
		/// </summary>
		public static GameObject InstantiatePrefab(Object prefab, Transform parent, int layer)
		{
			if (prefab == null)
				return null;
			var clone = Object.Instantiate(prefab);
			var gameObject = clone as GameObject ?? ((Component)clone).gameObject;
			gameObject.transform.SetParent(parent, false);
			SetLayer(gameObject.transform, layer);
			return gameObject;
		}

		/// <summary>
		/// Starts the contexts of the object and under it now, rather than at the next frame's Start,
		/// so that its behaviours are injected and set up when this returns.
		/// </summary>
		public static void StartPrefab(GameObject gameObject)
		{
			foreach (var context in gameObject.GetComponentsInChildren<MessageContext>())
				context.StartContext();
		}

		private static void SetLayer(Transform transform, int layer)
		{
			transform.gameObject.layer = layer;
			for (var i = 0; i < transform.childCount; i++)
				SetLayer(transform.GetChild(i), layer);
		}
	}
}
