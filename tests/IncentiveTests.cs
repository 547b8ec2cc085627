/*
 * Tests of the example game's A/B test reader, its interstitial ads, and its incentivized burner
 * and heart offers. Services are looked up in ServiceRegistry, and the tests add, replace or
 * remove them to steer each path. Loaded runs the scene's multi-scene load to its end so the
 * loadout is present. SceneRun's Win, Lose, QueryHeart and RunToEnd then drive battles and
 * routines, and GameScriptsTests.Log captures what the ads and the connection check print.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Swrve;
using Example;
using Joe;
using Xunit;

public class IncentiveTests
{
	/// <summary>
	/// The scene after its multi-scene (with the loadout) has loaded, as the game is when battles end;
	/// afterSetup runs before the A/B test's refresh.
	/// </summary>
	private static SceneRun.GameScene Loaded(Action<SceneRun.GameScene> afterSetup = null)
	{
		var scene = SceneRun.Build();
		EngineHost.Frame();
		// The hook runs after the first frame and before Load. Any data or resource changes it
		// makes are therefore in place when the loaded scene reads them.
		if (afterSetup != null)
			afterSetup(scene);
		var load = scene.Loader.Load(scene.Map);
		// This loop has no frame cap, so a load that never completes would hang the test.
		while (!load.Done)
			EngineHost.Frame(0.05f);
		return scene;
	}

	[Fact]
	public void ABTestReadsTheRefreshedValuesAndTellsTheListeners()
	{
		var scene = SceneRun.Build();
		EngineHost.Frame();
		var swrve = ServiceRegistry.GetService<ISwrveService>();
		// The resources are added after the first frame, and the next frame's refresh is what
		// reads them.
		swrve.AddResource("cohort_info", new Dictionary<string, string> { { "cohort_name", "b" }, { "test_name", "hearts" } });
		swrve.AddResource("gameplay_variables", new Dictionary<string, string> { { "infinite_continues", "no" }, { "new_healthbar", "yes" } });
		EngineHost.Frame();

		Assert.Equal("b", scene.ABTest.CohortName);
		Assert.Equal("hearts", scene.ABTest.TestName);
		// Here "yes" reads as true for the health meter and "no" reads as false for infinite
		// continues.
		Assert.True(scene.ABTest.UseHealthMeter);
		Assert.False(scene.ABTest.UseInfiniteContinues);
		// The refresh sends exactly one message, an ABTestDataChangedMessage, and nothing else
		// reaches the listener.
		Assert.IsType<ABTestDataChangedMessage>(Assert.Single(scene.Listener.Received));
	}

	[Fact]
	public void ABTestWithoutSwrveKeepsItsDefaults()
	{
		var scene = SceneRun.Build();
		// The service is removed before the first frame. With nothing to read, the A/B test keeps
		// "unset" and false and sends no message.
		ServiceRegistry.UnregisterService<ISwrveService>();
		EngineHost.Frame();
		EngineHost.Frame();

		Assert.Equal("unset", scene.ABTest.CohortName);
		Assert.False(scene.ABTest.UseHealthMeter);
		Assert.Empty(scene.Listener.Received);
	}

	[Fact]
	public void InterstitialsShowOnlyWithAConnection()
	{
		var scene = SceneRun.Build();
		EngineHost.Frame();
		// With the connection service as the scene builds it, the startup interstitial is shown
		// and logs Success.
		Assert.Contains("ads: interstitial startup_interstitial: Success", GameScriptsTests.Log(() => SceneRun.RunToEnd(scene, scene.Ads.ShowStartupInterstitial())));

		// Registering a disconnected information service replaces the current one: the ad is
		// skipped with no ad log and no warning.
		ServiceRegistry.RegisterService<IInformationService>(new PlatformServices.InformationService { Connected = false });
		var disconnected = GameScriptsTests.Log(() => SceneRun.RunToEnd(scene, scene.Ads.ShowGameplayInterstitial()));
		Assert.DoesNotContain("ads:", disconnected);
		Assert.DoesNotContain("Could not check", disconnected);

		// With no information service at all, the connection cannot be checked; the code logs that
		// and still shows no ad.
		ServiceRegistry.UnregisterService<IInformationService>();
		var offline = GameScriptsTests.Log(() => SceneRun.RunToEnd(scene, scene.Ads.ShowGameplayInterstitial()));
		Assert.Contains("Could not check internet connection", offline);
		Assert.DoesNotContain("ads:", offline);
	}

	[Fact]
	public void BurnerCountsWinsAfterTheTriggerThenOffersTheVideoAndStartsAgain()
	{
		var scene = Loaded();
		var burner = scene.Userdata.TheUserdata.incentivizedBurner;
		// The number of wins needed is drawn between 2 and 3 inclusive.
		var drawn = burner.winsUntilTrigger;
		Assert.InRange(drawn, 2, 3);

		SceneRun.Win(scene);
		SceneRun.Win(scene); // the trigger battle itself: not counted yet
		Assert.Equal(drawn, burner.winsUntilTrigger);
		// Each win after the trigger counts down by one, and the reward becomes available at zero.
		while (burner.winsUntilTrigger > 0)
			SceneRun.Win(scene);
		Assert.True(scene.Burner.RewardAvailible);

		bool? played = null;
		// RunToEnd plays the video to its end. The callback gets true, audio is unpaused
		// afterwards, and the counter is drawn again between 2 and 3.
		SceneRun.RunToEnd(scene, scene.Burner.ShowVideo(success => played = success));
		Assert.True(played);
		Assert.False(AudioListener.pause);
		Assert.InRange(burner.winsUntilTrigger, 2, 3);
		Assert.False(scene.Burner.RewardAvailible); // the ad was used: no new one preloaded yet
	}

	[Fact]
	public void HeartOffersTheVideoAfterLossesAndGivesTheHearts()
	{
		var scene = Loaded();
		// Three losses are enough to trigger the heart offer.
		for (var i = 0; i < 3; i++)
			SceneRun.Lose(scene);
		var played = false;
		// The offer's text is returned, and a successful video calls the callback with true.
		var text = SceneRun.QueryHeart(scene, true, success => played = success);

		Assert.Equal("EARN 2 EXTRA LIVES BY WATCHING A VIDEO", text);
		Assert.True(played);
		// The last IncentivizedHeartReceivedMessage carries the 2 hearts of the default data.
		Assert.Equal(2, Assert.IsType<IncentivizedHeartReceivedMessage>(scene.Listener.Received.FindLast(m => m is IncentivizedHeartReceivedMessage)).Hearts);
	}

	[Fact]
	public void HeartClampsItsChanceTableAndWordsItsOffer()
	{
		// Five losses past a table of three chances read its last entry (1.0), so the offer is sure.
		var scene = Loaded(s => s.Data.GetByType<DefaultData.DefaultData>().incentivizedHeartController.hearts = 1);
		// With hearts set to 1, the offer's text uses the singular "LIFE".
		for (var i = 0; i < 6; i++)
			SceneRun.Lose(scene);
		Assert.Equal("EARN 1 EXTRA LIFE BY WATCHING A VIDEO", SceneRun.QueryHeart(scene, false, null));

		// The resource is added before Load, so the A/B refresh switches the loaded scene to the
		// health meter.
		scene = Loaded(s => ServiceRegistry.GetService<ISwrveService>().AddResource("gameplay_variables", new Dictionary<string, string> { { "new_healthbar", "yes" } }));
		for (var i = 0; i < 6; i++)
			SceneRun.Lose(scene);
		// 2 hearts of 0.25 of the health meter each.
		Assert.Equal("EARN 50% EXTRA LIFE BY WATCHING A VIDEO", SceneRun.QueryHeart(scene, true, null));
	}

	[Fact]
	public void HeartIsNotOfferedBeforeItsTriggers()
	{
		var scene = Loaded();
		// A single loss is short of the trigger, so no offer is made and the callback is never
		// called.
		SceneRun.Lose(scene);
		var asked = false;
		Assert.Null(SceneRun.QueryHeart(scene, true, success => asked = true));
		Assert.False(asked);
	}
}
