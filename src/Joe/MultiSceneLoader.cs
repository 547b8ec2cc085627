using System;
using System.Collections;
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Loading;
using Dalrovik.Guts.MultiScenes;
using Dalrovik.Platform.Coroutines;

namespace Joe
{
	/// <summary>
	/// Loads multi-scenes behind the transition: animates it out, loads each scene under a new object
	/// holding the bridge context, starts that context, animates the transition back in and sends
	/// MultiSceneLoadedMessage with that object.
	/// </summary>
	public class MultiSceneLoader : MessageBehaviour
	{
		/// <summary>
		/// The object whose component is the IMultiSceneTransition.
		/// </summary>
		public GameObject transition;
		public float delay = 0.5f;

		public IRoutine Load(IMultiScene multiScene)
		{
			return this.RunCoroutine(this.DoLoad(multiScene), true);
		}

		private IEnumerator DoLoad(IMultiScene multiScene)
		{
			var transition = this.transition.GetInterface<IMultiSceneTransition>();
			yield return transition.AnimateOut(this.delay);

			foreach (var scene in multiScene.Scenes)
				Application.LoadLevelAdditive(scene.name);
			// The engine adds the levels at the next frame.
			yield return null;

			var bridge = Type.GetType(multiScene.Bridge, true);
			var scenes = new GameObject(bridge.Name);
			scenes.transform.SetParent(this.Context.transform, false);
			scenes.AddComponent(bridge);
			foreach (var scene in multiScene.Scenes)
				GameObject.Find(scene.name).transform.SetParent(scenes.transform, false);
			Loader.StartPrefab(scenes);

			yield return transition.AnimateIn(this.delay);
			this.SendMessage(new MultiSceneLoadedMessage(scenes));
		}
	}
}
