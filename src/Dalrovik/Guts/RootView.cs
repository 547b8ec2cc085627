/*
 * Hosts modal views: ShowModal returns a WaitForModal whose enumerator spawns an overlay and the
 * modal prefab as children. It plays both in-animations together, waits until the modal reports
 * Closed, plays both out-animations and destroys both objects. During each transition the UI
 * camera is disabled and the transitioning flag rejects new ShowModal requests. Input stays
 * blocked for the modal's whole life. Blocking input and pausing are counter increments on a
 * ViewsHandler and on PauseController, each matched by a decrement later in the same run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Input;
using Dalrovik.Guts.Loading;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts
{
	/// <summary>
	/// Handles popup views/modals.
	/// </summary>
	public class RootView : View 
	{
		[Inject]
		public InputController InputController { get; set; }

		[Inject]
		public PauseController PauseController { get; set; }

		public Transform overlay;

		/// <summary>
		/// One entry per open modal with its overlay. An entry is appended when a modal is shown,
		/// and the last entry is removed when one finishes.
		/// </summary>
		private LinkedList<ModalMetadata> modals = new LinkedList<ModalMetadata>();
		private Camera uiCamera;

		private bool transitioning = false;

		/// <summary>
		/// The UI camera is the first Camera on this object or its children. Without one,
		/// DoShowModal refuses every modal.
		/// </summary>
		public override void InstallBindings()
		{
			base.InstallBindings();

			Injector.Inject(this, this.transform);

			this.uiCamera = gameObject.GetComponentInChildren<Camera>();

			this.Coroutines = this.gameObject.AddComponent<Coroutines>();
			this.Bind<Coroutines>(this.Coroutines);
			this.Bind<RootView>(this);
		}

		public Camera UICamera { get { return this.uiCamera; } }

		public bool Transitioning { get { return this.transitioning; } }

		public int ModalsCount { get { return this.modals.Count; } }

		private void BlockUI(bool block)
		{
			if (this.uiCamera != null)
				this.uiCamera.enabled = !block;
		}

		/// <summary>
		/// The block is a counter, so every BlockInput(true) needs a matching BlockInput(false). It
		/// is skipped when there is no InputController or ViewsHandler.
		/// </summary>
		public void BlockInput(bool block)
		{
			if (this.InputController != null)
			{
				var views = this.InputController.GetHandlerByType<ViewsHandler>();
				if (views != null)
				{
					if (block)
						views.Increment();
					else
						views.Decrement();
				}
			}
		}

		/// <summary>
		/// Nothing happens until the returned object's enumerator is stepped, because DoShowModal
		/// is an iterator.
		/// </summary>
		public WaitForModal ShowModal(GameObject prefab, object settings = null)
		{
			var msg = new WaitForModal();
			msg.SetEnumerator(this.DoShowModal(msg, prefab, settings));
			return msg;
		}

		public class ModalMetadata
		{
			public GameObject overlay;
			public GameObject modal;
		}

		private IEnumerator DoShowModal(WaitForModal routine, GameObject prefab, object settings)
		{
			// Ends silently when a transition is already running, the prefab is missing or there
			// is no camera, leaving routine.Modal unset. Once the first modal has finished
			// animating in, the flag is clear and another can open on top.
			if (this.transitioning || prefab == null || this.uiCamera == null)
				yield break;

			this.transitioning = true;
			this.BlockUI(true);
			this.BlockInput(true);

			// Settings are bound by their runtime type before the panels are created.
			if (settings != null)
				this.Bind(settings.GetType(), settings);

			var _overlay = this.CreatePanel(this.overlay);
			var _view    = this.CreatePanel(prefab);

			var overlay = _overlay.GetInterface<IAnimatedView>();
			var view    = _view.GetInterface<IModalView>();

			// Undoes every block taken above so that a failed spawn leaves the counters balanced.
			if (overlay == null || view == null)
			{
				GameObject.Destroy(_overlay);
				GameObject.Destroy(_view);
				this.BlockUI(false);
				this.BlockInput(false);
				this.transitioning = false;
				yield break;
			}

			routine.Modal = view;

			var metadata = new ModalMetadata();
			metadata.overlay = _overlay;
			metadata.modal = _view;
			this.modals.AddLast(metadata);

			if (this.PauseController != null)
				this.PauseController.Increment();

			{
				var routines = new System.Collections.Generic.List<object>();
				routines.Add(new MethodRoutine(overlay.AnimateIn()));
				routines.Add(new MethodRoutine(view.AnimateIn()));
				// With iterator implementations, the animation bodies have not started yet, so
				// this hook runs before any movement.
				view.WillAnimateIn();
				yield return new SplitRoutine(routines);
			}

			view.DidAnimateIn();

			this.BlockUI(false);
			this.transitioning = false;

			// Polls once per frame until the modal's Close sets its flag.
			while (!view.Closed)
				yield return null;

			this.transitioning = true;
			this.BlockUI(true);

			{
				var routines = new System.Collections.Generic.List<object>();
				routines.Add(new MethodRoutine(overlay.AnimateOut()));
				routines.Add(new MethodRoutine(view.AnimateOut()));
				view.WillAnimateOut();
				yield return new SplitRoutine(routines);
			}

			view.DidAnimateOut();

			if (this.PauseController != null)
				this.PauseController.Decrement();

			this.DestroyPanel(metadata.overlay);
			this.DestroyPanel(metadata.modal);
			this.modals.RemoveLast();

			this.BlockUI(false);
			this.BlockInput(false);
			this.transitioning = false;
		}

		/// <summary>
		/// Instantiates under this view on its layer, then resets local position, rotation and
		/// scale so the prefab's own transform values don't offset it. Returns null when
		/// instantiation fails.
		/// </summary>
		private GameObject CreatePanel(Object prefab)
		{
			var gameObject = Loader.InstantiatePrefab(prefab, this.transform, this.gameObject.layer);
			if (gameObject != null)
			{
				var transform = gameObject.transform;
				transform.localPosition = Vector3.zero;
				transform.localRotation = Quaternion.identity;
				transform.localScale = Vector3.one;

				Loader.StartPrefab(gameObject);

				return gameObject;
			}
			return null;
		}

		private void DestroyPanel(GameObject go)
		{
			if (go != null)
				GameObject.Destroy(go);
		}
	}
}
