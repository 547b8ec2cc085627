/*
 * Keeps one level spline reachable through a static slot and answers position and offset queries
 * along the BezierSplineComponent on the same object. It reuses one cached iterator, which each
 * query resets first, so earlier calls don't affect the result. Setup claims the slot, and
 * OnDestroy releases it only if this instance holds it.
 */
using UnityEngine;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;

namespace Joe
{
	public class LevelSpline : MessageBehaviour
	{
		[HideInInspector]
		public BezierSplineComponent spline;

		private static LevelSpline mCurrentSpline;

		private BaseSpline.SplineIterator m_itr;

		[HideInInspector]
		public bool startOnLeft = true;

		public override void Setup()
		{
			base.Setup();

			startOnLeft = true;
			// A second spline logs a warning, destroys the previous LevelSpline component (not its
			// GameObject) and takes over the slot.
			if(mCurrentSpline == null)
			{
				mCurrentSpline = this;
			}
			else
			{
				Debug.LogWarning("Warning!  Two+ level splines are not allowed!");
				GameObject.Destroy(mCurrentSpline);
				mCurrentSpline = this;
			}

			// Needs a BezierSplineComponent on this object, and without one the next line throws.
			spline = this.GetComponent<BezierSplineComponent>();
			m_itr = spline.Spline.GetIterator();
			m_itr.SetTransform(spline.transform);
		}

		public Vector3 GetSplinePos(float distance)
		{
			m_itr.Reset();
			m_itr.Iterate(distance);
			return m_itr.GetPosition();
		}

		public Vector3 GetSplinePosFromPercentage(float percent)
		{
			m_itr.Reset();
			// Out-of-range input is clamped, so 1.5 reads the end of the spline and -0.2 reads the
			// start.
			percent = Mathf.Clamp(percent, 0f, 1f);
			m_itr.SetOffsetPercent(percent);
			return m_itr.GetPosition();
		}

		public float GetSplineOffsetFromPercentage(float percent)
		{
			m_itr.Reset();
			percent = Mathf.Clamp(percent, 0f, 1f);
			m_itr.SetOffsetPercent(percent);
			return m_itr.GetOffset();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			if(mCurrentSpline == this)
				mCurrentSpline = null;
		}

		public static LevelSpline GetCurentSpline()
		{
			// Logs an error but still returns null, so callers get null when no spline exists.
			if(mCurrentSpline == null)
			{
				Debug.LogError("Error!  Something requires a level spline, but one doesn't exist!");
			}
			return mCurrentSpline;
		}
	}
}
