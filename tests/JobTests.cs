/*
 * xUnit tests that drive a fresh Game through the same text commands the console takes, then check
 * scene objects, saved prefs, the loaded level and the printed output. The constructor redirects
 * Console before building the Game, so everything printed from the first MainMenu load onward
 * lands in output. The helpers look objects up by name in GameObject.scene directly, hidden ones
 * included, unlike the host's Find. The tests are grouped under numbered headings, one per screen
 * or script.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time, each on a fresh game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	readonly StringWriter output = new StringWriter();
	readonly Game game;

	public JobTests()
	{
		Console.SetOut(output);
		game = new Game();
	}

	void Run(params string[] lines)
	{
		foreach (string line in lines)
			game.Run(line);
	}

	static GameObject Obj(string name)
	{
		// First match in scene order, active or not; a destroyed object has left the list, so it
		// gives null.
		return GameObject.scene.Find(g => g.name == name);
	}

	static bool Shown(string name)
	{
		// Uses activeInHierarchy, so a child of a hidden parent counts as hidden.
		return Obj(name).activeInHierarchy;
	}

	static T Of<T>(string name) where T : Component
	{
		return Obj(name).GetComponent<T>();
	}

	static string Sprite(GameObject g)
	{
		return g.GetComponent<SpriteRenderer>().sprite.name;
	}

	// Picks a level on the map, as a player does, and runs the first frame of Truck Parking.
	void StartLevel(string level)
	{
		// Only level 01 is open with nothing saved, so other levels need an OpenLevels pref first,
		// as the tests below set.
		Run("load levelSelect 1", "click " + level, "wait 1");
	}

	// 1. main menu
	[Fact]
	public void MenuPlayShowsAnAdAndOpensTheLevelMap()
	{
		Run("click more", "click rate", "click play");
		// Application.OpenURL and AdController.loadAd print "open " and "ad " lines, which these
		// assertions find.
		Assert.Contains("open market://search", output.ToString());
		Assert.Contains("open market://details", output.ToString());
		Assert.Contains("ad YOUR_AD_SECTION_ID", output.ToString());
		Run("wait 1");
		// loadedLevel changes only when a frame performs the load, hence the extra frame.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuExitDialogBlocksPlayUntilClosedAndYesQuits()
	{
		Run("key escape", "click play", "wait 1");
		Assert.Contains("ad YOUR_EXIT_AD_SECTION_ID", output.ToString());
		Assert.True(Shown("Exit"));
		Assert.Equal(0, Application.loadedLevel);
		Run("click no");
		Assert.False(Shown("yes"));
		Run("key escape", "click yes");
		// Application.Quit only prints quit.
		Assert.Contains("quit", output.ToString());
	}

	// 2. music kept across loads
	[Fact]
	public void MusicStaysOneInstanceAndFollowsTheSceneCamera()
	{
		// Coming back to the menu builds music again, and a single Forever must be all there is.
		Run("load Credits", "click cros", "wait 1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Single(GameObject.scene, g => g.GetComponent<Forever>() != null);
		Run("load CarSelect", "wait 1");
		// −12 is the z that Cam gives the testCamera-tagged camera; the main one gets −10.
		Assert.Equal(-12, Obj("music").transform.position.z);
	}

	// 3. level map
	[Fact]
	public void LevelMapUnlocksOpenLevelsAndLoadsThePickedOne()
	{
		Run("pref OpenLevels 2", "load levelSelect 1");
		// OpenLevels 2 opens levels 01 and 02, so 03's collider stays off.
		Assert.True(Of<BoxCollider>("02").enabled);
		Assert.False(Of<BoxCollider>("03").enabled);
		Run("click 02", "wait 1");
		Assert.Equal("02", PlayerPrefs.GetString("level"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelMapEscapeShowsAnAdAndGoesBackToTheMenu()
	{
		Run("load levelSelect 1", "key escape", "wait 1");
		Assert.Contains("ad YOUR_AD_SECTION_ID", output.ToString());
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LockedLevelCannotBePicked()
	{
		// With nothing saved, 02 stays locked and the map stays loaded.
		Run("load levelSelect 1", "click 02", "wait 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("", PlayerPrefs.GetString("level"));
	}

	[Fact]
	public void PicksAreIgnoredWhileTheMapSlides()
	{
		Run("load levelSelect 1", "click next", "click 01", "wait 1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void NextAndReverseHideAtTheEndsOfTheMap()
	{
		Run("load levelSelect 1");
		Assert.False(Shown("reverse"));
		// Pages lie 13.3 apart; two slides of 80 frames each reach the last page, levels 21 to 30.
		Run("click next", "wait 80", "click next", "wait 80");
		Assert.False(Shown("next"));
		Assert.True(Shown("reverse"));
	}

	// 4. stars
	[Fact]
	public void StarsTurnGoldFromLevelScores()
	{
		Run("pref lvl1 3", "pref lvl2 1", "load levelSelect 1");
		Transform st = Obj("st").transform;
		// Level 1's stars are children 0 to 2 and level 2's are 3 to 5: lvl1 3 makes child 2 gold,
		// and lvl2 1 makes child 3 gold and leaves 4 grey.
		Assert.Equal("goldstar", Sprite(st.GetChild(2).gameObject));
		Assert.Equal("goldstar", Sprite(st.GetChild(3).gameObject));
		Assert.Equal("star", Sprite(st.GetChild(4).gameObject));
	}

	[Fact]
	public void StarsStopAtTheFirstLevelWithNoScore()
	{
		Run("pref lvl1 2", "pref lvl3 3", "load levelSelect 1");
		// Child 6 is level 3's first star: with lvl2 unset, lvl3's 3 is not shown.
		Assert.Equal("star", Sprite(Obj("st").transform.GetChild(6).gameObject));
	}

	// 5. level set-up
	[Fact]
	public void TruckParkingSetsUpTheSavedLevel()
	{
		Run("pref OpenLevels 6");
		StartLevel("06");
		Assert.Equal("(199.53, 2.13, 180.79)", Obj("truck").transform.position.ToString());
		Assert.Equal("(268.02, 1.1, 181.29)", Obj("light").transform.position.ToString());
		Assert.Equal("00:59", Of<TextMesh>("timetext").text);
		Assert.True(Shown("Level6"));
		Assert.True(RenderSettings.fog);
		// Escape from a level goes back to the map, index 1.
		Run("key escape", "wait 1");
		Assert.Equal(1, Application.loadedLevel);
	}

	// 6. parking play
	[Fact]
	public void ParkingGivesTheLevelUpPanelAndNextSetsUpTheFollowingLevel()
	{
		StartLevel("01");
		Run("hit truck p1");
		Assert.True(Shown("Levelup"));
		Assert.Equal(3, PlayerPrefs.GetInt("lvl1"));
		// A finish on level 1 with almost no time spent scores 3 and opens level 2.
		Assert.Equal(2, PlayerPrefs.GetInt("OpenLevels"));
		Run("click next", "wait 1");
		Assert.False(Shown("Levelup"));
		Assert.True(Shown("Level2"));
		Assert.False(Shown("Level1"));
		Assert.Equal("00:39", Of<TextMesh>("timetext").text);
		Run("hit truck p1", "click next", "wait 1");
		Assert.True(Shown("Level3"));
		Assert.Equal("(0, 0, 0)", Obj("truck").transform.eulerAngles.ToString());
		// The truck is turned by hand, so the next level's set-up must reset its rotation.
		Obj("truck").transform.eulerAngles = new Vector3(0, 45, 0);
		Run("hit truck p1", "click next", "wait 1");
		Assert.True(Shown("Level4"));
		Assert.Equal("(0, 0, 0)", Obj("truck").transform.eulerAngles.ToString());
	}

	[Theory]
	[InlineData(300, 3)]
	[InlineData(500, 2)]
	[InlineData(800, 1)]
	public void StarsFollowTheShareOfTimeLeft(int frames, int stars)
	{
		// At 0.02 s a frame, 300, 500 and 800 frames are 6, 10 and 16 seconds on level 1's clock.
		StartLevel("01");
		Run("wait " + frames, "hit truck p1");
		Assert.Equal(stars, PlayerPrefs.GetInt("lvl1"));
	}

	[Fact]
	public void ABetterScoreIsKeptAndOpenLevelsOnlyRises()
	{
		Run("pref lvl1 3", "pref OpenLevels 5");
		StartLevel("01");
		Run("wait 800", "hit truck p1");
		Assert.Equal(3, PlayerPrefs.GetInt("lvl1"));
		// A 1-star finish neither lowers the saved 3 nor drops OpenLevels from 5 to 2.
		Assert.Equal(5, PlayerPrefs.GetInt("OpenLevels"));
	}

	[Fact]
	public void TheTimerTurnsRedAndTimesUp()
	{
		StartLevel("01");
		// 520 frames are 10.4 s, and 1020 frames are 20.4 s.
		Run("wait 520");
		Assert.Equal(Color.red, Of<TextMesh>("timetext").color);
		Run("wait 500");
		Assert.True(Shown("Timeup"));
		Assert.True(Shown("retey"));
	}

	[Theory]
	[InlineData("truck")]
	[InlineData("rear")]
	public void AnObstacleCrashesTheTruck(string part)
	{
		StartLevel("01");
		Run("hit " + part + " obstacle");
		Assert.True(Shown("Crached"));
		Assert.True(Shown("retey"));
	}

	[Fact]
	public void RetryPutsTheTruckBackAndRestartsTheTimer()
	{
		StartLevel("01");
		Run("wait 100");
		// The truck is moved by hand, so the crash and retry must put it back and reset the clock.
		Obj("truck").transform.position = new Vector3(0, 0, 0);
		Run("hit truck obstacle", "click retey", "wait 1");
		Assert.False(Shown("Crached"));
		Assert.Equal("(255.44, 2.13, 182.52)", Obj("truck").transform.position.ToString());
		Assert.Equal("00:19", Of<TextMesh>("timetext").text);
	}

	[Fact]
	public void NextAfterLevel30LoadsTheMap()
	{
		// Two slides reach the last page, where 30 is open; next after level 30 goes back to the
		// map.
		Run("pref OpenLevels 30", "load levelSelect 1", "click next", "wait 80", "click next", "wait 80", "click 30", "wait 1");
		Assert.Equal("forestskybox", RenderSettings.skybox.name);
		Run("hit truck p1", "click next", "wait 1");
		Assert.Equal(1, Application.loadedLevel);
	}

	// 7. driving
	[Fact]
	public void AxesDriveTheRearWheelsAndSteerTheFrontAndTouchesSetFlags()
	{
		Run("pref car 1", "load Level 1", "axis Vertical 1", "axis Horizontal -0.5", "wait 1");
		CarController car = Of<CarController>("car1");
		// Vertical 1 gives 50 on both rear wheels, and Horizontal −0.5 steers the front −5.
		Assert.Equal(50, car.wheelRR.motorTorque);
		Assert.Equal(50, car.wheelRL.motorTorque);
		Assert.Equal(-5, car.wheelFL.steerAngle);
		Run("touch move back");
		Assert.True(car.AisTouch && car.BisTouch);
		// untouch sends only move, as Ended, and back is absent from the new list; both flags must
		// be off.
		Run("untouch move");
		Assert.False(car.AisTouch || car.BisTouch);
	}

	[Fact]
	public void ThePausedTruckTakesNoInput()
	{
		StartLevel("01");
		// The axis stays set while paused; the check on output also rules out an unanswered
		// SendMessageUpwards, which logs "no receiver".
		Run("axis Vertical 1", "click pause");
		CarController car = Of<CarController>("truck");
		Assert.Equal(0, car.wheelRR.motorTorque);
		Assert.DoesNotContain("no receiver", output.ToString());
		Run("click resume", "wait 1");
		Assert.Equal(50, car.wheelRR.motorTorque);
	}

	// 8. credits
	[Fact]
	public void CreditsPlayTheirFourStepsAndTheCrossGoesBack()
	{
		// 250 frames are 5 s.
		Run("load Credits", "wait 250");
		Assert.True(Of<cradits>("credits").namesok);
		Run("click cros", "wait 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	// 9. car shop
	[Fact]
	public void CarShopCyclesCarsAndBuysThenChoosesALockedOne()
	{
		Run("pref TotalCoins 600", "load CarSelect", "click left");
		Assert.True(Shown("lock3") && Shown("Price3"));
		// Left from car 1 wraps to car 3; right twice goes 3, 1, 2.
		Run("click right", "click right");
		Assert.True(Shown("lock2") && Shown("Price2"));
		Run("click RaceCar2");
		// Car 2 costs 500: a first click buys it, and a second chooses it and loads SceneSelect,
		// index 5.
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Shown("lock2"));
		Run("click RaceCar2", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("car"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void CarShopWithTooFewCoinsChangesNothing()
	{
		// 400 coins are short of car 2's 500.
		Run("pref TotalCoins 400", "load CarSelect", "click right", "click RaceCar2", "wait 1");
		Assert.True(Shown("lock2"));
		Assert.Equal(400, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(4, Application.loadedLevel);
		Run("key escape", "wait 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ABoughtCarShowsNoLock()
	{
		Run("pref car2 1", "load CarSelect", "click right");
		Assert.False(Shown("lock2"));
	}

	// 10. track shop
	[Fact]
	public void TrackShopBuysThenLoadsATrack()
	{
		// wait 60 lets the tracks slide on screen; track 2 costs 1000, so 1500 leaves 500.
		Run("pref TotalCoins 1500", "load SceneSelect", "wait 60", "click 2");
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Shown("lock2"));
		Run("click 2", "wait 1");
		// Track 2 is Level 2, index 7.
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void TrackShopWithTooFewCoinsChangesNothing()
	{
		Run("pref TotalCoins 900", "load SceneSelect", "wait 60", "click 2", "wait 1");
		Assert.True(Shown("lock2"));
		Assert.Equal(900, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(5, Application.loadedLevel);
		Run("key escape", "wait 1");
		// Escape from the track shop goes back to the car shop, index 4.
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void ABoughtTrackShowsNoLockAndTrack1AlwaysLoads()
	{
		Run("pref scene3 1", "load SceneSelect", "wait 60");
		Assert.False(Shown("lock3"));
		Assert.True(Shown("lock2"));
		Run("click 1", "wait 1");
		Assert.Equal(6, Application.loadedLevel);
	}

	// 11. chosen car
	[Fact]
	public void TheChosenCarIsSwitchedOn()
	{
		Run("pref car 3", "load Level 3");
		Assert.True(Shown("car3"));
		Assert.False(Shown("car1") || Shown("car2"));
	}

	// 12. coins
	[Fact]
	public void ACoinPickedUpAddsToTotalCoinsAndDisappears()
	{
		Run("pref car 1", "pref TotalCoins 5", "load Level 1", "enter car1 coin1");
		// The label shows the new total after a leading space.
		Assert.Equal(6, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(" 6", Of<GUIText>("coins").text);
		// The picked coin was destroyed, so it left the scene list.
		Assert.Null(Obj("coin1"));
	}

	// 13. progress bar
	[Fact]
	public void ProgressBarTurnsOneSegmentGreyFromTheEnd()
	{
		Run("load Level 1");
		// bar01 starts red and bar11 yellow; after 200 frames, 4 s, bar30 is grey, and by 402
		// frames bar29 is too.
		Assert.Equal("red", Sprite(Obj("bar01")));
		Assert.Equal("yellow", Sprite(Obj("bar11")));
		Run("wait 200");
		Assert.Equal("gray", Sprite(Obj("bar30")));
		Assert.Equal("green", Sprite(Obj("bar29")));
		Run("wait 202");
		Assert.Equal("gray", Sprite(Obj("bar29")));
	}
}
