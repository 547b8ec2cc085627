/*
 * Gives a modal view its slide-and-fade entry and exit, a closed flag that RootView polls to
 * decide when to dismiss it, and empty hooks that RootView calls around each animation. Each
 * animation runs a two-step slide in sequence alongside a fade of the view's CanvasRenderer. Both
 * share one 0.3 s delay. Close only sets the flag, and the owner does the animating out and
 * destroying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts
{
	/// <summary>
	/// A modal view base class that implements a some simple
	/// view transition effects, including animating in and animating
	/// out, during the sequence of which it will display to the user.
	/// </summary>
	public class ModalView : View, IModalView
	{
		/// <summary>
		/// Set by Close and never cleared, so a closed instance stays closed.
		/// </summary>
		private bool closed;

		/// <summary>
		/// Total length in seconds of each transition. The slide splits it 60/40 or 40/60, giving
		/// 0.18 s plus 0.12 s, which matches the 0.3 s fade.
		/// </summary>
		private static readonly float animationDelay = 0.3f;

		public static float AnimationDelay { get { return animationDelay; } }

		public bool Closed { get { return this.closed; } }

		public override void InstallBindings()
		{
			base.InstallBindings();
		}

		public override void Setup()
		{
			base.Setup();
		}

		public virtual void Close()
		{
			this.closed = true;
		}

		/// <summary>
		/// Walks up from this transform through its parents and returns the first RootView it
		/// finds. That can be one on this object itself, and the result is null when no ancestor
		/// has one.
		/// </summary>
		public RootView GetRoot()
		{
			var transform = this.transform;
			while (transform != null)
			{
				var root = transform.GetComponent<RootView>();
				if (root != null)
					return root;

				transform = transform.parent;
			}

			return null;
		}

		/// <summary>
		/// Offsets are taken from the local position when the iterator body first runs. The view
		/// slides from 1000 units above it to 100 below, then settles on it: y=0 goes 1000, then
		/// -100, then 0. Unscaled delta time keeps it moving when Time.timeScale is 0.
		/// </summary>
		public virtual IEnumerator AnimateIn()
		{
			var split = new List<object>();
			Func<float> getDeltaTime = () => { return Time.unscaledDeltaTime; };
			{
				var sequence = new List<object>();
				var position = this.transform.localPosition;
				var start = new Vector3(position.x, position.y+1000, position.z);
				var inter = new Vector3(position.x, position.y-100, position.z);
				var end   = new Vector3(position.x, position.y, position.z);
				sequence.Add(new MethodRoutine(this.transform.PositionAction(start,inter,ModalView.AnimationDelay*0.6f,getDeltaTime,Mathf.SmoothStep)));
				sequence.Add(new MethodRoutine(this.transform.PositionAction(inter,end,  ModalView.AnimationDelay*0.4f,getDeltaTime,Mathf.SmoothStep)));
				split.Add(new SequenceRoutine(sequence));
			}
			split.Add(new MethodRoutine(Dalrovik.Guts.Actions.FadeIn(this.GetComponent<CanvasRenderer>(), ModalView.AnimationDelay)));
			yield return new SplitRoutine(split);
		}

		/// <summary>
		/// Mirror of AnimateIn: a 100-unit dip over the first 40% of the delay, then a rise to 1000
		/// units above the start, while the renderer fades out.
		/// </summary>
		public virtual IEnumerator AnimateOut()
		{
			var split = new List<object>();
			Func<float> getDeltaTime = () => { return Time.unscaledDeltaTime; };
			{
				var sequence = new List<object>();
				var position = this.transform.localPosition;
				var start = new Vector3(position.x, position.y, position.z);
				var inter = new Vector3(position.x, position.y-100, position.z);
				var end   = new Vector3(position.x, position.y+1000, position.z);
				sequence.Add(new MethodRoutine(this.transform.PositionAction(start,inter,ModalView.AnimationDelay*0.4f,getDeltaTime,Mathf.SmoothStep)));
				sequence.Add(new MethodRoutine(this.transform.PositionAction(inter,end,  ModalView.AnimationDelay*0.6f,getDeltaTime,Mathf.SmoothStep)));
				split.Add(new SequenceRoutine(sequence));
			}
			split.Add(new MethodRoutine(Dalrovik.Guts.Actions.FadeOut(this.GetComponent<CanvasRenderer>(), ModalView.AnimationDelay)));
			yield return new SplitRoutine(split);
		}

		public virtual void WillAnimateIn()
		{
			// Empty!
		}

		public virtual void DidAnimateIn()
		{
			// Empty!
		}

		public virtual void WillAnimateOut()
		{
			// Empty!
		}

		public virtual void DidAnimateOut()
		{
			// Empty!
		}

		/// <summary>
		/// Each call adds a fresh listener, so registering twice runs the action twice per click. A
		/// null button is ignored, while a null action fails only when the button is clicked.
		/// </summary>
		public void ClickAction(Button button, Action action)
		{
			if (button != null)
				button.onClick.AddListener(() => {action();});
		}
	}
}
