/*
 * Shows a dialog modal on a RootView and checks that everything the modal changed is undone once
 * it closes. Run builds inactive prefabs, then an AppContext object holding the root, its UI
 * camera and a MessageBehaviour that runs the ShowModal waits as coroutines. It steps frames of
 * 0.05 s, captures the modal when it appears, requests a second modal while the first is shown,
 * clicks OK once the root is not transitioning, and stops when the first wait is done or after
 * frame 59. The result is 0 only if the modal and overlay are gone and input blocks, pauses, time
 * scale, camera and modal count are back to idle.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Guts.Input;
using Dalrovik.Guts.Larva;

namespace Example
{
	/// <summary>
	/// A RootView under an app context that binds the input and pause controllers; a
	/// behaviour of the root shows a dialog modal whose settings reach its [Inject] property; the
	/// modal animates in, stays until its button is clicked, animates out and is gone.
	/// </summary>
	public static class ModalRun
	{
		public class AppContext : MessageContext
		{
			public override void InstallBindings()
			{
				// Base bindings come first; the two controllers bound here are the ones the root
				// later exposes as InputController and PauseController.
				base.InstallBindings();
				this.Bind(new InputController());
				this.Bind(new PauseController());
			}
		}

		public class DialogSettings
		{
			public string title;
		}

		public class Dialog : ModalView
		{
			public Button ok;

			[Inject]
			public DialogSettings Settings { get; set; }

			public override void Setup()
			{
				base.Setup();
				this.ClickAction(this.ok, this.Close);
				Console.WriteLine("  dialog set up, injected settings: \"" + this.Settings.title + "\"");
			}
		}

		private static GameObject Make(string name, Transform parent, params Type[] components)
		{
			var gameObject = new GameObject(name);
			// SetParent with false keeps the local position values, and components are added in
			// the order given.
			gameObject.transform.SetParent(parent, false);
			foreach (var type in components)
				gameObject.AddComponent(type);
			return gameObject;
		}

		private static IEnumerator Show(WaitForModal wait, string who)
		{
			yield return wait;
			// A null Modal once the wait is over means ShowModal refused the request.
			Console.WriteLine("  " + who + ": ShowModal done, modal " + (wait.Modal == null ? "refused" : "shown and closed"));
		}

		public static int Run()
		{
			EngineHost.Reset();

			// The prefabs, as a scene asset holds them: under an inactive object, so they never run.
			var assets = Make("Assets", null);
			assets.SetActive(false);
			var overlay = Make("Overlay", assets.transform, typeof(CanvasRenderer), typeof(ModalView));
			var dialog = Make("Dialog", assets.transform, typeof(CanvasRenderer), typeof(Dialog));
			dialog.GetComponent<Dialog>().ok = Make("OK", dialog.transform, typeof(Button)).GetComponent<Button>();

			// The scene: app context > root view (UI layer) > UI camera and a caller behaviour.
			var app = Make("App", null, typeof(AppContext));
			var root = Make("Root", app.transform, typeof(RootView));
			root.layer = 5;
			Make("UICamera", root.transform, typeof(Camera));
			var caller = Make("Caller", root.transform, typeof(MessageBehaviour)).GetComponent<MessageBehaviour>();
			var rootView = root.GetComponent<RootView>();
			rootView.overlay = overlay.transform;

			EngineHost.Frame(0.05f);
			var views = rootView.InputController.GetHandlerByType<ViewsHandler>();
			var pause = rootView.PauseController;
			// Built as a lambda so every printed line shows the values at that moment.
			Func<string> state = () => string.Format("camera {0}, input blocks {1}, pauses {2}, timeScale {3}, modals {4}, transitioning {5}",
				rootView.UICamera.enabled ? "on" : "off", views.Count, pause.Count, Time.timeScale, rootView.ModalsCount, rootView.Transitioning);
			Console.WriteLine("frame 1: contexts started; root injected from the app context: " + state());

			var wait = rootView.ShowModal(dialog, new DialogSettings { title = "Hello" });
			caller.RunCoroutine(Show(wait, "first"), true);
			Console.WriteLine("ShowModal(dialog, settings) run by the caller behaviour");

			Dialog shown = null;
			var clicked = false;
			for (var frame = 2; frame < 60 && !wait.Done; frame++)
			{
				EngineHost.Frame(0.05f);
				// The object cast compares references, bypassing Unity's == that treats a
				// destroyed object as null, so the modal is captured only once even after it is
				// destroyed.
				if ((object)shown == null && wait.Modal != null)
				{
					shown = (Dialog)wait.Modal;
					Console.WriteLine("  modal \"" + shown.name + "\" under \"" + shown.transform.parent.name + "\", layer " + shown.gameObject.layer);
					// Requested while the first modal is still on screen, with null settings; Show
					// then reports whether it was refused.
					var second = rootView.ShowModal(dialog, null);
					caller.RunCoroutine(Show(second, "second (during the transition)"), true);
				}
				// Unity's bool conversion of shown is false once the dialog is destroyed, so no
				// position or alpha is printed after that.
				var renderer = shown ? shown.GetComponent<CanvasRenderer>() : null;
				Console.WriteLine(string.Format("frame {0}: {1}{2}", frame,
					renderer != null ? string.Format("modal y {0:F1} alpha {1:F2}; ", shown.transform.localPosition.y, renderer.GetAlpha()) : "", state()));
				// The click waits for the show transition to end and lands on a frame divisible by
				// 4; clicked keeps it to one click.
				if (shown && !clicked && !rootView.Transitioning && frame % 4 == 0)
				{
					Console.WriteLine("  click OK");
					shown.ok.onClick.Invoke();
					clicked = true;
				}
			}

			// Root keeps only UICamera and Caller of its own, so two children means nothing the
			// modal added is left under it.
			var gone = (object)shown != null && !shown && root.transform.childCount == 2;
			var ok = wait.Done && gone && views.Count == 0 && pause.Count == 0 && Time.timeScale == 1f && rootView.UICamera.enabled && rootView.ModalsCount == 0;
			Console.WriteLine("end: modal and overlay destroyed " + gone + "; " + state());
			Console.WriteLine(ok ? "modal: ok" : "modal: FAILED");
			return ok ? 0 : 1;
		}
	}
}
