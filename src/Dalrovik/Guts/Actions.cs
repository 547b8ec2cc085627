using System;
using System.Collections;
using UnityEngine;

namespace Dalrovik.Guts
{
	/// <summary>
	/// Animations as enumerators for routines: each sets its value every frame until its duration
	/// has passed, and ends on the final value.
	/// </summary>
	public static class Actions
	{
		/// <summary>
		/// Alpha from 0 to 1 over the duration, in unscaled time so it runs while play is paused.
		/// </summary>
		public static IEnumerator FadeIn(CanvasRenderer renderer, float duration)
		{
			return Tween(duration, () => Time.unscaledDeltaTime, t => renderer.SetAlpha(t));
		}

		/// <summary>
		/// Alpha from 1 to 0 over the duration, in unscaled time.
		/// </summary>
		public static IEnumerator FadeOut(CanvasRenderer renderer, float duration)
		{
			return Tween(duration, () => Time.unscaledDeltaTime, t => renderer.SetAlpha(1f - t));
		}

		/// <summary>
		/// Local position from from to to over the duration; deltaTime gives each frame's time and
		/// ease maps (0, 1, fraction of the duration) to the fraction of the way.
		/// </summary>
		public static IEnumerator PositionAction(this Transform transform, Vector3 from, Vector3 to, float duration, Func<float> deltaTime, Func<float, float, float, float> ease)
		{
			return Tween(duration, deltaTime, t => transform.localPosition = Vector3.Lerp(from, to, ease(0f, 1f, t)));
		}

		private static IEnumerator Tween(float duration, Func<float> deltaTime, Action<float> apply)
		{
			for (var elapsed = 0f; elapsed < duration; elapsed += deltaTime())
			{
				apply(elapsed / duration);
				yield return null;
			}
			apply(1f);
		}
	}
}
