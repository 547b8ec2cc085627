/*
 * Tests of the view and message framework, which rebuild a small scene with EngineHost.Reset and
 * advance it 0.05 s a frame. RootView.ShowModal clones a dialog prefab and returns a wait routine,
 * which the tests run through root.Coroutines. While the dialog is open it pauses the game,
 * disables the UI camera and adds a views handler, and it undoes all of this once the dialog
 * closes. The Listener behaviours get values bound on a RootView or MessageContext injected into
 * their properties. They receive messages in priority order, for matching message types, and only
 * from senders in their own context.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Guts.Input;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;
using Xunit;

public class GutsTests
{
	public class Settings { }
	public class Ping : Message { }
	public class Pong : Message { }

	/// <summary>
	/// Setup is where the dialog wires its OK button to Close. base.Setup runs first, so the view's
	/// own setup comes before the click action.
	/// </summary>
	public class Dialog : ModalView
	{
		public Button ok;

		/// <summary>
		/// This is filled with the object passed to ShowModal, which is the same instance the first
		/// test checks.
		/// </summary>
		[Inject]
		public Settings Settings { get; set; }

		public override void Setup()
		{
			base.Setup();
			this.ClickAction(this.ok, this.Close);
		}
	}

	/// <summary>
	/// Each handler appends its object's name to the injected Log, so the tests can read both which
	/// listeners got a message and in what order.
	/// </summary>
	public class Listener : MessageBehaviour
	{
		[Inject]
		public List<string> Log { get; set; }

		[Inject]
		public string Tag { get; set; }

		[Message]
		public void OnPing(Ping message) { this.Log.Add(this.name + " ping"); }

		/// <summary>
		/// This is the highest priority in this class, so it runs before OnAny (5) and before the
		/// plain OnPing, which the tests show coming last.
		/// </summary>
		[Message(1073741823)]
		public void OnPingFirst(Ping message) { this.Log.Add(this.name + " ping first"); }

		/// <summary>
		/// Because the parameter is the base Message type, this handler matches both Ping and Pong.
		/// </summary>
		[Message(5)]
		public void OnAny(Message message) { this.Log.Add(this.name + " any"); }

		/// <summary>
		/// Priority 9 is above OnAny's 5, so "pong" is logged before "any".
		/// </summary>
		[Message(9)]
		public void OnPong(Pong message) { this.Log.Add(this.name + " pong"); }

		/// <summary>
		/// The loop never ends by itself: the steps stop only when the object is destroyed.
		/// </summary>
		public IEnumerator Count()
		{
			for (var i = 0; ; i++)
			{
				this.Log.Add("step " + i);
				yield return null;
			}
		}
	}

	/// <summary>
	/// Passing false keeps the new object's local position. With a null parent, SetParent puts the
	/// object among the host's roots.
	/// </summary>
	private static T Add<T>(string name, Transform parent) where T : Component
	{
		var gameObject = new GameObject(name);
		gameObject.transform.SetParent(parent, false);
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// A root view with a UI camera (or none), the input and pause controllers bound, and a dialog
	/// prefab with an OK button and an overlay prefab, both held under an inactive object.
	/// </summary>
	private static RootView Scene(bool camera, out Dialog prefab)
	{
		// Reset destroys what earlier tests left behind, so every call starts from an empty scene.
		EngineHost.Reset();
		var assets = new GameObject("assets");
		// The host's Collect skips inactive objects, so the prefabs under "assets" are never
		// started or updated.
		assets.SetActive(false);
		var overlay = Add<CanvasRenderer>("overlay", assets.transform).gameObject.AddComponent<ModalView>();
		prefab = Add<CanvasRenderer>("dialog", assets.transform).gameObject.AddComponent<Dialog>();
		prefab.ok = Add<Button>("ok", prefab.transform);

		var root = Add<RootView>("root", null);
		root.overlay = overlay.transform;
		root.Bind(new InputController());
		root.Bind(new PauseController());
		if (camera)
			Add<Camera>("camera", root.transform);
		// One frame runs Start on the root and on the camera before any modal is shown.
		EngineHost.Frame(0.05f);
		return root;
	}

	private static void Frames(int count)
	{
		for (var i = 0; i < count; i++)
			EngineHost.Frame(0.05f);
	}

	[Fact]
	public void ShowModal_AnimatesIn_WaitsForClose_AnimatesOut_AndUndoesEverything()
	{
		Dialog prefab;
		var root = Scene(true, out prefab);
		var views = root.InputController.GetHandlerByType<ViewsHandler>();
		var settings = new Settings();
		// The wait routine only advances once it is added to root.Coroutines; Modal then holds the
		// cloned dialog.
		var wait = root.ShowModal(prefab.gameObject, settings);
		root.Coroutines.Add(wait);
		Frames(1);

		var dialog = (Dialog)wait.Modal;
		Assert.Same(settings, dialog.Settings);
		Assert.Same(root, dialog.GetRoot());
		// While the dialog is open, there is one views handler and one pause, time is stopped and
		// the UI camera is off.
		Assert.Equal(1, views.Count);
		Assert.Equal(1, root.PauseController.Count);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(root.UICamera.enabled);

		// This second request comes while the first dialog is still animating in. It finishes
		// without opening anything.
		var second = root.ShowModal(prefab.gameObject);
		root.Coroutines.Add(second);
		Frames(5);
		Assert.True(second.Done);
		Assert.Null(second.Modal);
		Assert.True(root.Transitioning);
		// After six frames (0.3 s) the fade is only part way, so the alpha falls between 0.5 and
		// 0.99.
		var alpha = dialog.GetComponent<CanvasRenderer>().GetAlpha();
		Assert.InRange(alpha, 0.5f, 0.99f);

		Frames(10);
		Assert.False(root.Transitioning);
		Assert.True(root.UICamera.enabled);
		Assert.Equal(1f, dialog.GetComponent<CanvasRenderer>().GetAlpha());
		Assert.Equal(Vector3.zero, dialog.transform.localPosition);
		Assert.Equal(1, root.ModalsCount);
		// The wait stays open until the dialog is closed, even after it has finished animating in.
		Assert.False(wait.Done);

		// This click reaches Close through the action that Setup wired.
		dialog.ok.onClick.Invoke();
		Frames(10);
		Assert.True(wait.Done);
		// This uses == rather than Assert.Null because a destroyed object still has a reference
		// and only compares equal to null.
		Assert.True(dialog == null);
		// Only the camera is left under the root.
		Assert.Equal(1, root.transform.childCount);
		Assert.Equal(0, root.ModalsCount);
		Assert.Equal(0, views.Count);
		Assert.Equal(0, root.PauseController.Count);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(root.UICamera.enabled);
	}

	[Fact]
	public void ShowModal_DoesNothing_WithoutPrefabOrUICamera()
	{
		Dialog prefab;
		// The loop covers two cases: no UI camera with a valid prefab, and a camera with a null
		// prefab.
		foreach (var camera in new[] { false, true })
		{
			var root = Scene(camera, out prefab);
			var wait = root.ShowModal(camera ? null : prefab.gameObject);
			root.Coroutines.Add(wait);
			Frames(2);
			Assert.True(wait.Done);
			Assert.Null(wait.Modal);
			// In either case no dialog is added, so the only child can be the camera.
			Assert.Equal(camera ? 1 : 0, root.transform.childCount);
			Assert.Equal(0, root.InputController.GetHandlerByType<ViewsHandler>().Count);
			Assert.Equal(0, root.PauseController.Count);
		}
	}

	[Fact]
	public void Behaviours_AreInjected_GetMessages_AndRunCoroutines()
	{
		EngineHost.Reset();
		var log = new List<string>();
		var root = Add<RootView>("root", null);
		root.Bind(log);
		var a = Add<Listener>("a", root.transform);
		var b = Add<Listener>("b", root.transform);
		Frames(1);

		Assert.Same(log, b.Log);
		// Three steps are logged in all, and none after the destroy has been flushed.
		a.RunCoroutine(a.Count(), true);
		Frames(2);
		Object.Destroy(a.gameObject);
		Frames(2);
		// Object a is gone by now, so only b answers: first the Pong handler (9), then OnAny (5).
		b.SendMessage(new Pong());
		Assert.Equal(new[] { "step 0", "step 1", "step 2", "b pong", "b any" }, log);
	}

	[Fact]
	public void Messages_GoByPriority_ToMatchingTypes_InTheSendersContextOnly()
	{
		EngineHost.Reset();
		var log = new List<string>();
		var outer = Add<MessageContext>("outer", null);
		// The outer context binds both the log and the tag. The inner context rebinds only a list
		// of strings, so b and c take the tag from outer.
		outer.Bind(log);
		outer.Bind("outer tag");
		var a = Add<Listener>("a", outer.transform);
		var inner = Add<MessageContext>("inner", a.transform);
		inner.Bind(new List<string>());
		var b = Add<Listener>("b", inner.transform);
		var c = Add<Listener>("c", inner.transform);
		Frames(1);

		Assert.Equal("outer tag", b.Tag);
		Assert.NotSame(log, b.Log);
		// Object a sits in the outer context, so its Ping skips b and c in the inner context.
		a.SendMessage(new Ping());
		Assert.Equal(new[] { "a ping first", "a any", "a ping" }, log);
		c.SendMessage(new Ping());
		// Every listener in the context is served at each priority before the next lower priority
		// starts: both "first" handlers, then both "any", then both plain pings.
		Assert.Equal(new[] { "b ping first", "c ping first", "b any", "c any", "b ping", "c ping" }, b.Log);
	}
}
