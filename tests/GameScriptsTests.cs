/*
 * Tests that build the example scene, run it through EngineHost.Frame and check what the game
 * scripts leave behind. The scripts covered are the level spline's lookups and its handling of a
 * second spline, a multi-scene load behind the fade transition, the small helper components, and a
 * transition with no panel. Log is shared with IncentiveTests: because Debug writes to the
 * console, a test checks a warning or error by capturing the text that one call prints.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Example;
using Joe;
using Xunit;

public class GameScriptsTests
{
	/// <summary>
	/// What the action logs (Debug writes to the console).
	/// </summary>
	internal static string Log(Action action)
	{
		// One writer takes both streams, so Debug.Log and LogWarning (stdout) and LogError and
		// LogException (stderr) all end up in the returned string.
		var output = new StringWriter();
		// Both original writers are kept before the swap so that the finally block can put them
		// back.
		var (stdout, stderr) = (Console.Out, Console.Error);
		Console.SetOut(output);
		Console.SetError(output);
		// The finally block restores the console even when the action throws; without it, every
		// later test would keep writing into this writer.
		try { action(); }
		finally { Console.SetOut(stdout); Console.SetError(stderr); }
		return output.ToString();
	}

	[Fact]
	public void LevelSplineGivesPositionsAndTheLatestSplineWins()
	{
		var scene = SceneRun.Build();
		// The first frame runs Start on every behaviour of the scene, so the spline is registered
		// before it is queried.
		EngineHost.Frame();
		var first = scene.Spline;
		// The asserted points fit a path from (0,0,5) that runs 9 units along x and then 9 along
		// y. Offset 4 gives (4,0,5), and offset 12 gives 9 + 3, which is (9,3,5).
		Assert.Equal(new Vector3(4, 0, 5), first.GetSplinePos(4f));
		Assert.Equal(new Vector3(9, 3, 5), first.GetSplinePos(12f));
		// A percentage scales the total length of 18: 0.25 × 18 = 4.5, which gives (4.5,0,5).
		// Percentages below 0 or above 1 are clamped to the two ends.
		Assert.Equal(new Vector3(4.5f, 0, 5), first.GetSplinePosFromPercentage(0.25f));
		Assert.Equal(new Vector3(0, 0, 5), first.GetSplinePosFromPercentage(-1f));
		Assert.Equal(new Vector3(9, 9, 5), first.GetSplinePosFromPercentage(2f));
		Assert.Equal(18f, first.GetSplineOffsetFromPercentage(2f), 3);

		// A second spline is added under its own MessageContext and only starts on the next frame,
		// which makes it the later of the two.
		var other = SceneRun.Make("Other", null, typeof(MessageContext));
		var second = SceneRun.Make("Track", other.transform, typeof(BezierSplineComponent), typeof(LevelSpline)).GetComponent<LevelSpline>();
		Assert.Contains("Two+ level splines are not allowed", Log(() => EngineHost.Frame()));
		// The first spline has been destroyed by then, so it tests as false.
		Assert.False(first);
		Assert.Same(second, LevelSpline.GetCurentSpline());
	}

	[Fact]
	public void AMultiSceneLoadsBehindTheFadeAndTheMessageArrives()
	{
		var scene = SceneRun.Build();
		EngineHost.Frame();
		// Load returns a routine whose Done and Exception flags are read after the loop.
		var routine = scene.Loader.Load(scene.Map);
		var alphaAtLoad = -1f;
		// The 20-frame cap (1 s at 0.05 s a frame) keeps a load that never finishes from hanging
		// the test.
		for (var i = 0; i < 20 && !routine.Done; i++)
		{
			EngineHost.Frame(0.05f);
			// Since -1 can never be a real alpha, it marks that no alpha has been recorded yet.
			// Only the frame on which "Level" first appears is sampled.
			if (alphaAtLoad < 0f && GameObject.Find("Level") != null)
				alphaAtLoad = scene.Transition.panel.GetAlpha();
		}

		Assert.True(routine.Done && routine.Exception == null);
		Assert.Equal(0f, alphaAtLoad);
		Assert.Equal(1f, scene.Transition.panel.GetAlpha());
		var message = Assert.Single(scene.Listener.Received.OfType<MultiSceneLoadedMessage>());
		Assert.NotNull(message.scenes.GetComponent<Context>());
		// Frame names each added level after the scene it came from, which is why the child is
		// found as "Level".
		Assert.Equal("Level", message.scenes.transform.GetChild(0).name);
		// The bridge context set up the loaded scene's behaviours: its level spline is the current one.
		Assert.Same(message.scenes.GetComponentInChildren<LevelSpline>(), LevelSpline.GetCurentSpline());
	}

	[Fact]
	public void TheSmallComponentsDoTheirPart()
	{
		var scene = SceneRun.Build();
		EngineHost.Frame(0.05f);
		// Of the three frames, only one 0.05 s step reaches the particles, and the unpaused last
		// frame adds nothing.
		Time.timeScale = 0f;
		EngineHost.Frame(0.05f);
		Assert.Equal(0.05f, scene.Particles.time, 4);
		Time.timeScale = 1f;
		EngineHost.Frame(0.05f);
		Assert.Equal(0.05f, scene.Particles.time, 4);

		// Destroy only queues the object, and the next frame's flush destroys it; the render
		// target is cleared after that.
		GameObject.Destroy(scene.RenderCamera.gameObject);
		EngineHost.Frame();
		Assert.Null(RenderTexture.active);

		scene.UIEvent.GetComponent<Button>().onClick.Invoke();
		scene.UIEvent.enabled = false;
		scene.UIEvent.Click(false);
		// The click through onClick and the Click on the disabled component together yield exactly
		// one UIEventMessage.
		var message = Assert.Single(scene.Listener.Received.OfType<UIEventMessage>());
		Assert.Same(scene.UIEvent.eventObject, message.EventObject);

		// This calls the component's "Nuke Animators" context-menu item by name; afterwards no
		// Animator is left under the object.
		SceneRun.ContextMenu(scene.Animated, "Nuke Animators");
		Assert.Empty(scene.Animated.GetComponentsInChildren<Animator>());
	}

	[Fact]
	public void ATransitionWithoutAPanelLogsAndTheLoadGoesOnAtOnce()
	{
		var scene = SceneRun.Build();
		// The panel is removed before the first frame, so the transition's Start sees it missing.
		scene.Transition.panel = null;
		EngineHost.Frame();
		var routine = scene.Loader.Load(scene.Map);

		// The missing panel is reported on the first frame after Load.
		Assert.Contains("Panel is null or is invalid.", Log(() => EngineHost.Frame()));
		EngineHost.Frame(); // the frame at which the engine adds the levels
		Assert.True(routine.Done);
		Assert.Single(scene.Listener.Received.OfType<MultiSceneLoadedMessage>());
	}
}
