/*
 * Builds a whole game scene in the engine host and runs a sequence of checks on it, each printed
 * as ok or FAILED. Build registers the device services, creates inactive prefabs and scene assets,
 * then the root hierarchy, and returns a GameScene holding the pieces Run needs. Run steps frames
 * of 0.05 s through the level spline, the multi-scene load behind the fade, particles, render
 * texture release, UI events, animator removal, the split camera and finally the A/B values,
 * interstitials and incentives. Coroutines go through RunToEnd on the root's Coroutines, and
 * messages are watched through the Listener's Received list. Checks are combined with &=, so every
 * one runs and any failure gives 1.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Dalrovik.Guts;
using Dalrovik.Guts.Larva;
using Dalrovik.Guts.Messages;
using Dalrovik.Guts.MultiScenes;
using Dalrovik.Platform.Ads;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Fuse;
using Dalrovik.Platform.Swrve;
using Joe;
using PlatformServices;

namespace Example
{
	/// <summary>
	/// The game's scene as the engine would load it, on the platform services the device
	/// gives. The game's root view (binding the Coroutines, the controllers, the modal prefabs)
	/// holds the level spline, the multi-scene loader behind its fade, the small components, the A/B
	/// test, ads and incentive scripts and a listener of the messages sent; a "Level" scene with a
	/// second level spline and a "Loadout" scene with the loadout view are registered for the
	/// multi-scene to load.
	/// </summary>
	public static class SceneRun
	{
		/// <summary>
		/// Keeps the messages sent in the root's context.
		/// </summary>
		public class Listener : MessageBehaviour
		{
			/// <summary>
			/// Filled in arrival order by the four handlers below; Run and PlayIncentives search it
			/// by type or clear it before a check.
			/// </summary>
			public List<Message> Received = new List<Message>();

			[Message]
			public void OnMultiSceneLoaded(MultiSceneLoadedMessage message) { this.Received.Add(message); }

			[Message]
			public void OnUIEvent(UIEventMessage message) { this.Received.Add(message); }

			[Message]
			public void OnABTestDataChanged(ABTestDataChangedMessage message) { this.Received.Add(message); }

			[Message]
			public void OnIncentivizedHeartReceived(IncentivizedHeartReceivedMessage message) { this.Received.Add(message); }
		}

		/// <summary>
		/// What Build made, for the host to drive.
		/// </summary>
		public class GameScene
		{
			public RootView Root;
			public Listener Listener;
			public LevelSpline Spline;
			public MultiSceneLoader Loader;
			public MultiSceneTransition Transition;
			public MultiSceneData Map;
			public ParticleSystem Particles;
			public Camera RenderCamera;
			public RenderTexture Texture;
			public UIEventBehaviour UIEvent;
			public NukeAnimators Animated;
			public ScreenSplit Split;
			/// <summary>
			/// Data and Userdata are read through Heart, so they need Build to have set Heart
			/// first.
			/// </summary>
			public DataController Data { get { return this.Heart.DataController; } }
			public UserdataController Userdata { get { return this.Heart.UserdataController; } }
			public BattleController Battles;
			public ABTestController ABTest;
			public AdsController Ads;
			public IncentivizedBurnerController Burner;
			public IncentivizedHeartController Heart;
		}

		public static GameObject Make(string name, Transform parent, params Type[] components)
		{
			var gameObject = new GameObject(name);
			gameObject.transform.SetParent(parent, false);
			foreach (var type in components)
				gameObject.AddComponent(type);
			return gameObject;
		}

		/// <summary>
		/// Adds the spline component, appends the points, then adds LevelSpline; 4 points make one
		/// cubic segment and 7 make two sharing the middle point.
		/// </summary>
		private static BezierSplineComponent Spline(GameObject gameObject, params Vector3[] points)
		{
			var spline = gameObject.AddComponent<BezierSplineComponent>();
			spline.points.AddRange(points);
			gameObject.AddComponent<LevelSpline>();
			return spline;
		}

		/// <summary>
		/// The device's part: its platform services, registered before the scene starts.
		/// </summary>
		public static void RegisterServices()
		{
			// Registered before the scene starts; PlayIncentives later swaps the information
			// service out and back.
			ServiceRegistry.RegisterService<ISwrveService>(new SwrveService());
			ServiceRegistry.RegisterService<IFuseService>(new FuseService());
			ServiceRegistry.RegisterService<IAdsService>(new AdsService("startup_interstitial", "gameplay_interstitial"));
			ServiceRegistry.RegisterService<IInformationService>(new InformationService());
		}

		/// <summary>
		/// Builds the scene after EngineHost.Reset; it starts on the first frame.
		/// </summary>
		public static GameScene Build()
		{
			EngineHost.Reset();
			RegisterServices();
			var scene = new GameScene();

			// The "Level" scene, as the engine would load it: a level with a spline of its own.
			var assets = Make("Assets", null);
			assets.SetActive(false);
			var level = Make("Level", assets.transform);
			// A straight spline from (0, 0, 0) to (0, 6, 0), length 6; Run expects 3 along it to
			// be (0, 3, 0) once the level is loaded.
			Spline(level, new Vector3(0, 0, 0), new Vector3(0, 2, 0), new Vector3(0, 4, 0), new Vector3(0, 6, 0));
			EngineHost.AddScene("Level", level);
			scene.Map = ScriptableObject.CreateInstance<MultiSceneData>();
			// The context is given as a type name string; Run expects a Context component on the
			// root of the loaded scenes.
			scene.Map.context = typeof(Context).FullName;
			EngineHost.AddScene("Loadout", Make("Loadout", assets.transform, typeof(LoadoutView)));
			// These names match the ones given to AddScene above.
			scene.Map.scenes = new List<Scene> { new Scene { name = "Level" }, new Scene { name = "Loadout" } };

			// The modal prefabs: the overlay and the extra-life dialog with its text and buttons.
			var overlay = Make("Overlay", assets.transform, typeof(CanvasRenderer), typeof(ModalView));
			var dialog = Make("ExtraLifeDialog", assets.transform, typeof(CanvasRenderer), typeof(ConfirmationDialogView)).GetComponent<ConfirmationDialogView>();
			dialog.messageText = Make("Message", dialog.transform, typeof(Text)).GetComponent<Text>();
			dialog.yesButton = Make("Yes", dialog.transform, typeof(Button)).GetComponent<Button>();
			dialog.noButton = Make("No", dialog.transform, typeof(Button)).GetComponent<Button>();

			var root = Make("Root", null, typeof(GameRootView));
			root.layer = 5;
			// GetComponent<RootView> finds the GameRootView added above; layer 5 is Unity's
			// built-in UI layer.
			scene.Root = root.GetComponent<RootView>();
			scene.Root.overlay = overlay.transform;
			Make("UICamera", root.transform, typeof(Camera));
			scene.Listener = Make("Listener", root.transform, typeof(Listener)).GetComponent<Listener>();

			// Two straight Bezier segments, placed 5 along z: along x to (9, 0), then along y to (9, 9).
			var track = Make("Track", root.transform);
			track.transform.localPosition = new Vector3(0, 0, 5);
			// Points 3 apart make both segments 9 long, 18 in all: distance 4 gives (4, 0, 0),
			// distance 12 goes 3 into the second segment, (9, 3, 0), and the track's z of 5 is
			// added to each.
			Spline(track, new Vector3(0, 0, 0), new Vector3(3, 0, 0), new Vector3(6, 0, 0), new Vector3(9, 0, 0), new Vector3(9, 3, 0), new Vector3(9, 6, 0), new Vector3(9, 9, 0));
			scene.Spline = track.GetComponent<LevelSpline>();

			var fade = Make("Fade", root.transform, typeof(CanvasRenderer), typeof(MultiSceneTransition));
			scene.Transition = fade.GetComponent<MultiSceneTransition>();
			scene.Transition.panel = fade.GetComponent<CanvasRenderer>();
			scene.Loader = Make("Loader", root.transform, typeof(MultiSceneLoader)).GetComponent<MultiSceneLoader>();
			// The loader gets the fade object and a delay of 0.2 s, which is four frames of 0.05
			// s.
			scene.Loader.transition = fade;
			scene.Loader.delay = 0.2f;

			// Named PauseButton; the ParticleUnscaledTime beside it is what Run checks under a
			// zero time scale.
			scene.Particles = Make("PauseButton", root.transform, typeof(ParticleSystem), typeof(ParticleUnscaledTime)).GetComponent<ParticleSystem>();

			// The texture is set before the component is added: it takes the camera's texture on enable.
			scene.RenderCamera = Make("RenderCamera", root.transform, typeof(Camera)).GetComponent<Camera>();
			scene.Texture = new RenderTexture();
			scene.RenderCamera.targetTexture = scene.Texture;
			scene.RenderCamera.gameObject.AddComponent<DeactivateRenderTextureOnDestroy>();
			// Made active so Run can check it is released when the camera object is destroyed.
			RenderTexture.active = scene.Texture;

			var events = Make("UIEvents", root.transform, typeof(UIEventManager)).GetComponent<UIEventManager>();
			var button = Make("PlayButton", root.transform, typeof(Button), typeof(UIEventBehaviour));
			scene.UIEvent = button.GetComponent<UIEventBehaviour>();
			scene.UIEvent.eventManager = events;
			// Run checks that the UIEventMessage sent on a click carries this same object.
			scene.UIEvent.eventObject = Make("PlayEvent", button.transform);

			// Three animators in all, counting the character's own, since GetComponentsInChildren
			// includes the object itself.
			var character = Make("Character", root.transform, typeof(Animator), typeof(NukeAnimators));
			Make("Arm", character.transform, typeof(Animator));
			Make("Leg", character.transform, typeof(Animator));
			scene.Animated = character.GetComponent<NukeAnimators>();

			scene.Split = Make("Split", root.transform, typeof(ScreenSplit)).GetComponent<ScreenSplit>();
			// Run checks after the first frames that this camera is square and its object
			// inactive.
			scene.Split.splitCamera = Make("SplitCamera", scene.Split.transform, typeof(Camera)).GetComponent<Camera>();

			// The modal prefabs, the battles and the A/B test, ads and incentive scripts.
			var modals = Make("Modals", root.transform, typeof(Modals)).GetComponent<Modals>();
			// This dialog prefab is the one AnswerDialog finds and answers once it is shown.
			modals.extraLifeDialogView = dialog.gameObject;
			// All five controllers share one object, and each is fetched back into GameScene.
			var controllers = Make("Controllers", root.transform, typeof(BattleController), typeof(ABTestController), typeof(AdsController),
				typeof(IncentivizedBurnerController), typeof(IncentivizedHeartController));
			scene.Battles = controllers.GetComponent<BattleController>();
			scene.ABTest = controllers.GetComponent<ABTestController>();
			scene.Ads = controllers.GetComponent<AdsController>();
			scene.Burner = controllers.GetComponent<IncentivizedBurnerController>();
			scene.Heart = controllers.GetComponent<IncentivizedHeartController>();
			return scene;
		}

		/// <summary>
		/// Calls the method marked [ContextMenu(item)], as the editor's context menu does.
		/// </summary>
		public static void ContextMenu(MonoBehaviour target, string item)
		{
			// Searches public and non-public instance methods, with inherited attributes, and
			// invokes every match with no arguments, so only parameterless methods can be called
			// this way; no match does nothing.
			foreach (var method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				foreach (UnityEngine.ContextMenu menu in method.GetCustomAttributes(typeof(UnityEngine.ContextMenu), true))
					if (menu.menuItem == item)
						method.Invoke(target, null);
		}

		/// <summary>
		/// Runs the routine on the root's Coroutines, stepping frames until it is done.
		/// </summary>
		public static void RunToEnd(GameScene scene, System.Collections.IEnumerator routine)
		{
			// Stops after 100 frames of 0.05 s even if the routine is not done, and then returns
			// with no error.
			var run = new Dalrovik.Platform.Coroutines.MethodRoutine(routine);
			scene.Root.Coroutines.Add(run);
			for (var frame = 0; frame < 100 && !run.Done; frame++)
				EngineHost.Frame(0.05f);
		}

		/// <summary>
		/// Clicks the button of the extra-life dialog once it is shown.
		/// </summary>
		private static System.Collections.IEnumerator AnswerDialog(GameScene scene, bool yes, List<string> texts)
		{
			ConfirmationDialogView dialog = null;
			// GetComponentInChildren finds only active components, so the inactive prefab is never
			// picked; the click waits until the root has stopped transitioning.
			while (dialog == null || scene.Root.Transitioning)
			{
				dialog = scene.Root.GetComponentInChildren<ConfirmationDialogView>();
				yield return null;
			}
			texts.Add(dialog.messageText.text);
			(yes ? dialog.yesButton : dialog.noButton).onClick.Invoke();
		}

		public static BattleController.Battle Lose(GameScene scene)
		{
			// The battle is read before the message is sent, so the one returned is the battle the
			// message was about.
			var battle = scene.Battles.CurrentBattle;
			scene.Listener.SendMessage(new GameOverMessage(GameController.LevelState.Lost, new ScoreController.BattleCompleteScoreState(), battle, false, 0, 3));
			return battle;
		}

		public static BattleController.Battle Win(GameScene scene)
		{
			var battle = scene.Battles.CurrentBattle;
			// A win sends the game over and the battle completed message, in that order; a loss
			// sends only the first.
			scene.Listener.SendMessage(new GameOverMessage(GameController.LevelState.Won, new ScoreController.BattleCompleteScoreState(), battle, false, 0, 0));
			scene.Listener.SendMessage(new BattleCompletedMessage(battle, new ScoreController.BattleCompleteScoreState()));
			return battle;
		}

		/// <summary>
		/// Asks the heart controller as the game's end of battle would, answering its dialog.
		/// </summary>
		public static string QueryHeart(GameScene scene, bool yes, Action<bool> played)
		{
			var texts = new List<string>();
			// The answerer is added before TryToQueryUser runs, so it is already polling when the
			// dialog appears; it is killed afterwards in case no dialog came, and texts then stays
			// empty and null is returned.
			var answer = new Dalrovik.Platform.Coroutines.MethodRoutine(AnswerDialog(scene, yes, texts));
			scene.Root.Coroutines.Add(answer);
			RunToEnd(scene, scene.Heart.TryToQueryUser(scene.Root, played));
			answer.Kill();
			return texts.Count > 0 ? texts[0] : null;
		}

		/// <summary>
		/// After the multi-scene has loaded: the A/B values, the interstitials (and one
		/// without a connection), battles lost and won with the heart's and the burner's videos.
		/// </summary>
		private static bool PlayIncentives(GameScene scene)
		{
			// Each check is folded into ok with &=, so later steps still run after a failure.
			var ok = true;
			Console.WriteLine(string.Format("A/B test: cohort \"{0}\", test \"{1}\", infinite continues {2}, health meter {3}",
				scene.ABTest.CohortName, scene.ABTest.TestName, scene.ABTest.UseInfiniteContinues, scene.ABTest.UseHealthMeter));
			ok &= Check("A/B values read back from Swrve after the refresh", scene.ABTest.CohortName == "cohort_b" && scene.ABTest.UseInfiniteContinues);

			Console.WriteLine("interstitials:");
			RunToEnd(scene, scene.Ads.ShowStartupInterstitial());
			RunToEnd(scene, scene.Ads.ShowGameplayInterstitial());
			Console.WriteLine("  without a connection:");
			// The gameplay interstitial is tried three ways: connected, with a service reporting
			// no connection, and with no information service registered; a default service is
			// registered again at the end.
			ServiceRegistry.RegisterService<IInformationService>(new InformationService { Connected = false });
			RunToEnd(scene, scene.Ads.ShowGameplayInterstitial());
			ServiceRegistry.UnregisterService<IInformationService>();
			Console.WriteLine("  without the device's information service:");
			RunToEnd(scene, scene.Ads.ShowGameplayInterstitial());
			ServiceRegistry.RegisterService<IInformationService>(new InformationService());

			Console.WriteLine("heart: three losses of the first battle");
			var hearts = 0;
			var played = false;
			// Three losses of the current battle, printing after each how many losses remain
			// before the heart trigger.
			for (var i = 0; i < 3; i++)
				Console.WriteLine("  lost " + Lose(scene).Key + ", losses before the trigger " + scene.Userdata.TheUserdata.incentivizedHeart.failuresBeforeBattleTrigger);
			var text = QueryHeart(scene, true, success => played = success);
			// Hearts are summed over every IncentivizedHeartReceivedMessage received so far; the
			// check expects 2 and the audio listener not left paused.
			foreach (IncentivizedHeartReceivedMessage message in scene.Listener.Received.FindAll(m => m is IncentivizedHeartReceivedMessage))
				hearts += message.Hearts;
			Console.WriteLine("  dialog: \"" + text + "\", yes clicked; video played " + played + ", hearts received " + hearts);
			ok &= Check("the dialog offers 2 lives, the video plays and 2 hearts arrive", text == "EARN 2 EXTRA LIVES BY WATCHING A VIDEO" && played && hearts == 2 && !AudioListener.pause);

			Console.WriteLine("burner: battles won");
			var burner = scene.Userdata.TheUserdata.incentivizedBurner;
			// Wins continue until the reward is available or six wins have been sent.
			for (var i = 0; i < 6 && !scene.Burner.RewardAvailible; i++)
				Console.WriteLine("  won " + Win(scene).Key + ", wins until the video " + burner.winsUntilTrigger);
			var available = scene.Burner.RewardAvailible;
			var burnerPlayed = false;
			RunToEnd(scene, scene.Burner.ShowVideo(success => burnerPlayed = success));
			Console.WriteLine("  video offered " + available + ", played " + burnerPlayed + ", new countdown " + burner.winsUntilTrigger);
			// Sent after the video; the check then expects a new countdown of at least 2 and no
			// reward available.
			scene.Listener.SendMessage(new StoreShownMessage());
			ok &= Check("the burner video is offered after the countdown and starts a new one", available && burnerPlayed && burner.winsUntilTrigger >= 2 && !scene.Burner.RewardAvailible);
			return ok;
		}

		private static bool Check(string what, bool ok)
		{
			Console.WriteLine((ok ? "  ok: " : "  FAILED: ") + what);
			return ok;
		}

		public static int Run()
		{
			var scene = Build();
			// The first frame starts the scene; the resources are added between it and the next
			// frame.
			EngineHost.Frame(0.05f);
			// The remote's part: the A/B campaign's values arrive before the refresh reads them.
			ServiceRegistry.GetService<ISwrveService>().AddResource("cohort_info", new Dictionary<string, string> { { "cohort_name", "cohort_b" }, { "test_name", "continues_test" } });
			ServiceRegistry.GetService<ISwrveService>().AddResource("gameplay_variables", new Dictionary<string, string> { { "infinite_continues", "yes" }, { "new_healthbar", "no" } });
			EngineHost.Frame(0.05f);
			var ok = true;

			var first = scene.Spline;
			Console.WriteLine("level spline (length " + first.spline.Spline.Length + ", placed at z 5):");
			// Distances 0, 4, 12 and 30 and fractions -1, 0.25, 0.5 and 2 are printed; only 4, 12
			// and the two out-of-range fractions are checked.
			foreach (var d in new[] { 0f, 4f, 12f, 30f })
				Console.WriteLine("  at distance " + d + ": " + first.GetSplinePos(d));
			foreach (var p in new[] { -1f, 0.25f, 0.5f, 2f })
				Console.WriteLine("  at " + p * 100 + "%: " + first.GetSplinePosFromPercentage(p) + ", offset " + first.GetSplineOffsetFromPercentage(p));
			ok &= Check("4 along is (4, 0, 5), 12 along is (9, 3, 5)", first.GetSplinePos(4f) == new Vector3(4, 0, 5) && first.GetSplinePos(12f) == new Vector3(9, 3, 5));
			ok &= Check("-100% and 200% give the ends", first.GetSplinePosFromPercentage(-1f) == new Vector3(0, 0, 5) && first.GetSplinePosFromPercentage(2f) == new Vector3(9, 9, 5));

			Console.WriteLine("multi-scene \"Level\" loaded behind the fade:");
			var panel = scene.Transition.panel;
			// Steps at most 40 frames; GameObject.Find finds only active objects, so the inactive
			// Level prefab is not found and the first frame it is found marks the load, when the
			// fade alpha is recorded.
			var routine = scene.Loader.Load(scene.Map);
			var alphaAtLoad = -1f;
			for (var frame = 0; frame < 40 && !routine.Done; frame++)
			{
				EngineHost.Frame(0.05f);
				var loaded = GameObject.Find("Level") != null;
				if (loaded && alphaAtLoad < 0f)
					alphaAtLoad = panel.GetAlpha();
				Console.WriteLine(string.Format("  frame: fade alpha {0:F2}, Level loaded {1}, messages {2}", panel.GetAlpha(), loaded, scene.Listener.Received.Count));
			}
			var message = scene.Listener.Received.Find(m => m is MultiSceneLoadedMessage) as MultiSceneLoadedMessage;
			EngineHost.Frame(0.05f);
			var current = LevelSpline.GetCurentSpline();
			ok &= Check("faded out when the Level loads, back in after", alphaAtLoad == 0f && panel.GetAlpha() == 1f);
			ok &= Check("MultiSceneLoadedMessage with the Level under the bridge context", message != null && message.scenes.GetComponent<Context>() != null && message.scenes.transform.GetChild(0).name == "Level");
			// !first uses Unity's destroyed check: the first LevelSpline must be gone and the
			// current one must sit under the loaded scenes' root.
			ok &= Check("the loaded level's spline replaced the first", current != null && current.transform.parent == message.scenes.transform && !first && current.GetSplinePos(3f) == new Vector3(0, 3, 0));

			Console.WriteLine("particles:");
			// Three frames of 0.05 s at time scale 0 should move the particles by unscaled time to
			// 0.15, within 1e-4; three frames at scale 1 must leave that time unchanged.
			Time.timeScale = 0f;
			for (var i = 0; i < 3; i++)
				EngineHost.Frame(0.05f);
			var paused = scene.Particles.time;
			Time.timeScale = 1f;
			for (var i = 0; i < 3; i++)
				EngineHost.Frame(0.05f);
			Console.WriteLine("  time " + paused + " after 3 frames at time scale 0, " + scene.Particles.time + " after 3 more at 1");
			ok &= Check("advanced by unscaled time only while the time scale is 0", Math.Abs(paused - 0.15f) < 1e-4f && scene.Particles.time == paused);

			// Destroy is deferred, so a frame runs before RenderTexture.active is read.
			GameObject.Destroy(scene.RenderCamera.gameObject);
			EngineHost.Frame(0.05f);
			ok &= Check("render camera destroyed: RenderTexture.active released", RenderTexture.active == null);

			// Cleared so the click's message is the only one; disabling the component and calling
			// Click(false) must then add none.
			scene.Listener.Received.Clear();
			scene.UIEvent.GetComponent<Button>().onClick.Invoke();
			var clicked = scene.Listener.Received.Count == 1 && ((UIEventMessage)scene.Listener.Received[0]).EventObject == scene.UIEvent.eventObject;
			scene.UIEvent.enabled = false;
			scene.UIEvent.Click(false);
			ok &= Check("a click reaches the event manager; Click(false) on a disabled one does not", clicked && scene.Listener.Received.Count == 1);

			// Counted before the menu call; 3 here, as the character and its two children each
			// hold one.
			var before = scene.Animated.GetComponentsInChildren<Animator>().Length;
			ContextMenu(scene.Animated, "Nuke Animators");
			ok &= Check("Nuke Animators: " + before + " animators, now " + scene.Animated.GetComponentsInChildren<Animator>().Length, scene.Animated.GetComponentsInChildren<Animator>().Length == 0);

			ok &= Check("split camera square and disabled", scene.Split.splitCamera.aspect == 1f && !scene.Split.splitCamera.gameObject.activeSelf);

			ok &= PlayIncentives(scene);

			Console.WriteLine(ok ? "scene: ok" : "scene: FAILED");
			return ok ? 0 : 1;
		}
	}
}
