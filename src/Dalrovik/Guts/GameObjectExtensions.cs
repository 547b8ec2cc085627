using UnityEngine;

namespace Dalrovik.Guts
{
	public static class GameObjectExtensions
	{
		/// <summary>
		/// The first component of the object that implements T, or null (also for no object).
		/// </summary>
		public static T GetInterface<T>(this GameObject gameObject) where T : class
		{
			if (gameObject == null)
				return null;
			return gameObject.GetComponent(typeof(T)) as T;
		}
	}
}
