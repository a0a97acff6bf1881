// One test for each part of the game, through its own scripts on the stand-in engine, with the
// scenes built as the example builds them, then the rules that those parts rest on.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share static state: Engine.objects, PlayerPrefs, Time.timeScale, the ad counters and
/// trigger.damges. For that reason parallel runs are turned off, and each test sets or snapshots
/// the values it reads.
/// </summary>
public class GameTests
{
	[Fact]
	public void MenuRestoresTimeLoadsCarSelectionAndOpensTheStorePage()
	{
		// It is set to 0 so that reading 1 after one frame shows the menu restored it.
		Time.timeScale = 0;
		var menu = Scenes.Menu();
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		menu.rate();
		string store = Application.openedURL;
		// It is cleared so the next assert shows that More sets it again, to the same store page.
		Application.openedURL = null;
		menu.More();
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", store);
		Assert.Equal(store, Application.openedURL);
		menu.Play();
		Assert.Equal("CarSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectShowsUnityAdsThenAdMobTwiceAndAdMobWhenUnityAdsIsNotReady()
	{
		// Counter is static, so it is reset for this test's count of entries to start at zero.
		LevelsScript.Counter = 0;
		Advertisement.ready = true;
		// The counts grow across tests, so only their rise is checked: three entries should give
		// one Unity Ads ad and two AdMob ads.
		int unity = Advertisement.shown, admob = InterstitialAd.shown;
		for (int entry = 0; entry < 3; entry++)
		{
			Scenes.LevelSelect();
			Engine.Frame();
		}
		Assert.Equal((unity + 1, admob + 2), (Advertisement.shown, InterstitialAd.shown));
		// With Unity Ads not ready, the fourth entry should fall back to AdMob.
		Advertisement.ready = false;
		Scenes.LevelSelect();
		Engine.Frame();
		Assert.Equal((unity + 1, admob + 3), (Advertisement.shown, InterstitialAd.shown));
	}

	[Fact]
	public void LevelSelectHidesTheFinishedLocksLoadsALevelAndGoesBack()
	{
		// With opl at 1, locks 1 and 2 should be hidden and lock 3 still shown.
		PlayerPrefs.SetInt("opl", 1);
		var select = Scenes.LevelSelect();
		Engine.Frame();
		Assert.Equal(new[] { false, false, true }, select.levels.Take(3).Select(l => l.activeSelf));
		select.level2();
		Assert.Equal("Level2", Application.loadedLevelName);
		// The loading child starts inactive in Scenes.LevelSelect; the reference still works after
		// the scene change removes it from Engine.objects.
		Assert.True(select.transform.FindChild("loading").gameObject.activeSelf);

		Scenes.LevelSelect();
		// Escape is down for one frame only, since Frame clears Input.down at its end.
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("ManuScene", Application.loadedLevelName);

		select = Scenes.LevelSelect();
		Advertisement.ready = true;
		int shown = Advertisement.shown;
		select.back();
		Assert.Equal("ManuScene", Application.loadedLevelName);
		Assert.Equal(shown + 1, Advertisement.shown);
	}

	[Fact]
	public void AdMobShowsALoadedInterstitialBeforeAndAfterStart()
	{
		// The ad object is built alone, with no LevelsScript, so the first ShowInterstitial comes
		// before Start has run.
		Application.LoadLevel("LevelSelection");
		var admob = new GameObject("admob").AddComponent<AdmobAds>();
		int shown = InterstitialAd.shown;
		// interstitial is still null here, so ShowInterstitial requests one. The stub loads it at
		// once, so it is shown and replaced. After Start, the second call shows the replacement:
		// two ads in all.
		admob.ShowInterstitial();
		Engine.Frame();
		admob.ShowInterstitial();
		Assert.Equal(shown + 2, InterstitialAd.shown);
	}

	[Fact]
	public void StatesPauseHoldTheVolumeShowTheFailedPanelOnThe30thFrameAndReset()
	{
		var level = new Level("Level1");
		level.states.ispause(true);
		Assert.True(level.states.pause.activeSelf && GAMEStates.ispauseActive);
		// The volume is set while paused, to show that a paused frame leaves it alone; after
		// unpausing, one frame puts it back to 1.
		AudioListener.volume = 0.5f;
		Engine.Frame();
		Assert.Equal(0.5f, AudioListener.volume);
		level.states.ispause(false);
		Assert.False(level.states.pause.activeSelf || GAMEStates.ispauseActive);
		Engine.Frame();
		Assert.Equal(1, AudioListener.volume);

		level.states.isfailed();
		// 28 frames leave the failed panel hidden, and the 29th frame shows it.
		Engine.Frames(28);
		Assert.False(level.states.failed.activeSelf);
		Engine.Frame();
		Assert.True(level.states.failed.activeSelf && GAMEStates.ispauseActive);

		// damges is static and survives between levels, so resetvalue has to zero it.
		trigger.damges = 3;
		level.states.resetvalue();
		Assert.False(GAMEStates.ispauseActive);
		Assert.Equal(0, trigger.damges);
	}

	/// <summary>
	/// ManuScene is build index 0, so Level3 is index 3. A saved 2 rises to 3, a saved 5 stays 5,
	/// and Level10, index 10, leaves 9 as it is.
	/// </summary>
	[Theory]
	[InlineData("Level3", 2, 3)]
	[InlineData("Level3", 5, 5)]
	[InlineData("Level10", 9, 9)]
	public void FinishSavesTheBuildIndexOnlyRisingAndNeverFromLevel10(string scene, int saved, int expected)
	{
		PlayerPrefs.SetInt("opl", saved);
		var level = new Level(scene);
		level.states.isfinish();
		Assert.Equal(expected, PlayerPrefs.GetInt("opl"));
		Engine.Frames(29);
		Assert.True(level.states.complete.activeSelf);
	}

	[Fact]
	public void CountdownShowsMinutesAndSecondsStopsWhilePausedAndFailsAtZero()
	{
		var level = new Level("Level1");
		// One frame's 1/32 s is added so that after one tick 125.7 s remain: 2 minutes 5 seconds,
		// shown as 02:05.
		level.timer.time = 125.7f + Time.deltaTime;
		Engine.Frame();
		Assert.Equal("02:05", level.timer.timetext.text);
		level.states.ispause(true);
		float left = level.timer.time;
		Engine.Frames(10);
		Assert.Equal(left, level.timer.time);
		level.states.ispause(false);
		// 0.01 s is less than one frame, yet failure is expected only on the 30th frame, the same
		// delay that isfailed has.
		level.timer.time = 0.01f;
		Engine.Frames(29);
		Assert.False(level.states.failed.activeSelf);
		Engine.Frame();
		Assert.True(level.states.failed.activeSelf);
	}

	[Fact]
	public void PickUpHoldsTheCarSeatsEachPassengerOnceAndReleasesTheCar2sLater()
	{
		var level = new Level1();
		level.Park(level.pick.gameObject, level.pick.slider);
		Assert.False(level.pick.carScript.enabled || level.mainCamera.GetComponent<RCCCarCamera>().enabled || level.mainCamera.GetComponent<RCCCamManager>().enabled);
		Assert.True(level.pick.carRigidbody.isKinematic);
		Assert.All(level.pick.passengers, p => Assert.True(p.canIWalk));
		var walker = level.pick.passengers[0];
		Vector3 from = walker.transform.position;
		Engine.Frame();
		Vector3 step = walker.transform.position - from;
		// This is the horizontal distance: walkSpeed 2 times 1/32 s gives 0.0625 per frame,
		// compared to three decimals.
		Assert.Equal(walker.walkSpeed * Time.deltaTime, System.MathF.Sqrt(step.x * step.x + step.z * step.z), 3);

		level.Board();
		// A second touch by the same passenger must not count again, so aPassengerSat stays 2.
		Engine.Touch("OnTriggerEnter", level.pick.passengers[0].gameObject, level.door);
		Assert.Equal(2, level.pick.aPassengerSat);
		// 64 frames, 2 s, keep the car held; the 65th frame releases it and the 66th lets the
		// arrow's Update face the drop-off.
		Engine.Frames(64);
		Assert.Equal(new[] { "Seat1", "Seat2" }, level.pick.passengers.Select(p => p.transform.parent.gameObject.name));
		Assert.False(level.pick.carScript.enabled);
		Engine.Frame();
		Assert.True(level.pick.carScript.enabled && level.mainCamera.GetComponent<RCCCarCamera>().enabled && level.mainCamera.GetComponent<RCCCamManager>().enabled);
		Engine.Frame();
		Assert.Equal(Quaternion.LookRotation(level.drop.transform.position - level.arrow.transform.position), level.arrow.transform.rotation);
	}

	[Fact]
	public void DropOffSpawnsBothPassengersAtInsPointAndWinsWinTimeLater()
	{
		// Level1 is build index 1, so finishing should raise opl from 0 to 1.
		PlayerPrefs.SetInt("opl", 0);
		var level = new Level1();
		level.Park(level.pick.gameObject, level.pick.slider);
		level.Board();
		Engine.Frames(66);
		level.Park(level.drop.gameObject, level.drop.slider);
		Assert.False(level.drop.carScript.enabled);
		var dropped = Engine.objects.Where(o => o.name.EndsWith("(Clone)")).ToList();
		Assert.Equal(new[] { "passenger1(Clone)", "passenger2(Clone)" }, dropped.Select(o => o.name));
		// In Level1, insPoint and insPoint2 are the same transform, so both clones land on one
		// point.
		Assert.All(dropped, o => Assert.Equal(level.drop.insPoint.position, o.transform.position));
		// winTime 2 s is 64 frames; after 28 more the panel is still hidden, and the next frame
		// shows it.
		Engine.Frames(64 + 28);
		Assert.False(level.states.complete.activeSelf);
		Engine.Frame();
		Assert.True(level.states.complete.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("opl"));
	}

	[Fact]
	public void StagedStopsFillTheButtonIn10FramesThenFinishAndDestroyTagsAddDamage()
	{
		var level = new Level2();
		var rickshaw = level.rickshaw;
		Engine.Frame();
		level.Stop(level.trig, level.trig2);
		// At 0.1 a frame, UISprite's clamp lands the fill on exactly 1 on the 10th frame. So after
		// 9 frames the button is still shown.
		Engine.Frames(9);
		Assert.True(rickshaw.btn.activeSelf);
		Engine.Frame();
		Assert.False(rickshaw.btn.activeSelf || rickshaw.point1.activeSelf);
		Assert.True(rickshaw.point2.activeSelf && rickshaw.cam.activeSelf && rickshaw.walk.canIWalk);

		level.Stop(level.c, level.cs);
		Engine.Frames(9);
		Assert.True(rickshaw.btn.activeSelf);
		Engine.Frames(1 + 29);
		Assert.False(rickshaw.btn.activeSelf);
		Assert.True(level.states.complete.activeSelf);

		// The Destroy-tagged collision should add one, and the c-tagged one none. damges starts
		// from 0 because the Level constructor calls resetvalue.
		level.car.SendMessage("OnCollisionEnter", new Collision(level.obstacle.GetComponent<Collider>()));
		level.car.SendMessage("OnCollisionEnter", new Collision(level.c.GetComponent<Collider>()));
		Assert.Equal(1, trigger.damges);
	}
}
