/*
 * Fades one CanvasRenderer panel in or out over the given delay, yielding the fade as a nested
 * enumerator.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Guts.MultiScenes;

namespace Joe
{
	public class MultiSceneTransition : MonoBehaviour, IMultiSceneTransition
	{
		public CanvasRenderer panel;

		public IEnumerator AnimateIn(float delay)
		{
			// A missing panel logs an error and ends at once, so the transition takes no time.
			if (this.panel == null)
			{
				Debug.LogError("Panel is null or is invalid.");
				yield break;
			}

			yield return Actions.FadeIn(this.panel, delay);
		}

		public IEnumerator AnimateOut(float delay)
		{
			if (this.panel == null)
			{
				Debug.LogError("Panel is null or is invalid.");
				yield break;
			}

			yield return Actions.FadeOut(this.panel, delay);
		}
	}
}
