/*
 * Drives the game end to end through text commands given to Game.Run (click, press, release, load,
 * wait, key, enter, hit, speed), and checks the results through shown objects, PlayerPrefs values
 * and the lines gathered in Debug.lines. Each test begins with Start, which points PlayerPrefs at
 * a fresh temporary file, seeds UnityEngine.Random, clears the log and starts the game. Saved
 * prefs therefore never carry from one test to the next, but Game, Host and Debug.lines are static
 * and shared, which is why the assembly attribute below turns off parallel runs. Helpers find
 * objects by name in Host.objects and read the controls on the Player-tagged vehicle. SeedFor
 * picks a seed that makes the game's random draws land where a test needs them.
 */
using System;
using System.IO;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, through the example's scenes and commands; then the rules and
// branches that the jobs rest on.
public class JobTests {
	// A new prefs file with these ints, a seed for Random, then the start: Splash, then MainMenu.
	static void Start (int seed = 0, params (string key, int value)[] prefs) {
		// A new temporary file for each call keeps earlier tests' prefs out. The prefs must be
		// written before Game.Start so the start reads them: in Job 1 a stored PLAYED_CNT of 3
		// becomes 4.
		PlayerPrefs.path = Path.GetTempFileName();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		// Seeding before Game.Start makes the start repeat the draws that SeedFor checked for the
		// same seed.
		UnityEngine.Random.InitState(seed);
		// Clearing here leaves only lines from this start on, so Count and Contains cannot match
		// lines from an earlier test.
		Debug.lines.Clear();
		Game.Start();
	}

	// The first seed whose draws of Random.Range(0, 10) pass these checks, in order.
	static int SeedFor (params Func<int, bool>[] draws) => Enumerable.Range(0, 1000).First(s => {
		// Seeds 0 to 999 are tried, and First throws if none passes. Each check uses up one draw
		// in order, so SeedFor(r => true, r => r < 6) accepts any first draw and needs the second
		// to be below 6. The seed only means something if the game draws Random.Range(0, 10) in
		// that same order.
		UnityEngine.Random.InitState(s);
		return draws.All(want => want(UnityEngine.Random.Range(0, 10)));
	});

	static void Run (params string[] lines) {
		// Commands run strictly in the order given, and each sees the state the earlier ones left.
		foreach (string line in lines) Game.Run(line);
	}

	/// <summary>
	/// First throws when no object has the name. Find must also reach inactive objects, because
	/// Shown asks whether they are active.
	/// </summary>
	static GameObject Find (string name) => Host.objects.First(g => g.name == name);
	/// <summary>
	/// Player is looked up again on every use, so after a vehicle swap it returns the current
	/// vehicle.
	/// </summary>
	static GameObject Player => GameObject.FindGameObjectWithTag("Player");
	static VehicleControl Controls => Player.GetComponent<VehicleControl>();
	static bool Shown (string name) => Find(name).activeInHierarchy;
	/// <summary>
	/// Only whole lines that match exactly are counted, not lines that merely contain the text.
	/// </summary>
	static int Count (string line) => Debug.lines.Count(l => l == line);

	static void StartLevel (int levelNo) {
		Start();
		// Play leads to the Garage (see Job 11), and the level is then loaded directly, without Go
		// or LevelSelect.
		Run("click Play", "load Level" + levelNo);
	}

	// Job 1
	[Fact]
	public void MenuStartCountsAndOffersRatingFromTheFourthStart () {
		// The seed's first draw is above 5, and the stored count of 3 is raised to 4 at start.
		// With both, the rating popup appears between 0.4 and 0.5 seconds and replaces PanelMain.
		Start(SeedFor(r => r > 5), (GameData.PREFS_PLAYED_CNT, 3));
		Assert.Equal(4, PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT));
		Assert.Contains("AdMob LoadBannerAd SMART BOTTOM", Debug.lines);
		Run("wait 0.4");
		Assert.False(Shown("PopupRate"));
		Run("wait 0.1");
		Assert.False(Shown("PanelMain"));
		Assert.True(Shown("PopupRate"));
	}

	[Fact]
	public void RatingIsNotOfferedWhenRatedBeforeTheFourthStartOrOnALowDraw () {
		// Each case misses one condition: already rated; only the third start (2 becomes 3); a
		// first draw of 5 or less.
		foreach (var (seed, played, rated) in new[] { (SeedFor(r => r > 5), 3, 1), (SeedFor(r => r > 5), 2, 0), (SeedFor(r => r <= 5), 3, 0) }) {
			Start(seed, (GameData.PREFS_PLAYED_CNT, played), (GameData.PREFS_IS_RATED, rated));
			Run("wait 1");
			Assert.True(Shown("PanelMain"));
			Assert.False(Shown("PopupRate"));
		}
	}

	// Job 2
	[Fact]
	public void MusicPlaysFromSplashAndTheToggleTurnsItOffAndOn () {
		Start();
		AudioSource music = Find("BGM").GetComponent<AudioSource>();
		// Gameintro is played once from Splash. The first toggle stores 0 and swaps the icons, and
		// the second plays it again, so the count reaches 2.
		Assert.Equal(1, Count("Play Gameintro in a loop"));
		Run("click MusicToggle");
		Assert.False(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE, 1));
		Assert.True(Shown("MusicOff") && !Shown("MusicOn"));
		Run("click MusicToggle");
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal(2, Count("Play Gameintro in a loop"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameData.PREFS_MUSIC_STATE));
		Assert.True(Shown("MusicOn") && !Shown("MusicOff"));
		// Loading a level stops the menu music.
		Run("click Play", "load Level1");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void WithMusicOffTheMenuStopsTheMusicAtStart () {
		Start(0, (GameData.PREFS_MUSIC_STATE, 0));
		Assert.False(Find("BGM").GetComponent<AudioSource>().isPlaying);
		Assert.True(Shown("MusicOff"));
	}

	// Job 3
	[Fact]
	public void PanelsOpenAndCloseWithTheClickAndCreditsScroll () {
		Start();
		// Each of the five open and close pairs logs Play Click twice, which makes the 10 checked
		// below.
		foreach (var (open, popup, close) in new[] { ("Settings", "PopupSettings", "SettingsClose"), ("Credits", "PopupCredits", "CreditsClose"),
				("Rate", "PopupRate", "RateLater"), ("BuyPro", "PopupBuyPro", "BuyProClose"), ("MoreGames", "PopupAds", "AdsClose") }) {
			Run("click " + open);
			Assert.True(Shown(popup));
			Run("click " + close);
			Assert.False(Shown(popup));
		}
		Assert.Equal(10, Count("Play Click"));

		Transform credits = Find("CreditsText").transform;
		Run("click Credits", "wait 1");
		// One second from the start of -1000 moves the text 0.25. Set to 1101, the text goes back
		// to -1000 and moves 0.025 in 0.1 s, the same 0.25 per second.
		Assert.Equal(-999.75f, credits.localPosition.y, 3);
		credits.localPosition = new Vector3(0f, 1101f, 0f);
		Run("wait 0.1");
		Assert.Equal(-999.975f, credits.localPosition.y, 3);
		Run("wait 1", "click CreditsClose", "click Credits");
		// Reopening the credits sets the text back to -1000, whatever point it had reached.
		Assert.Equal(-1000f, credits.localPosition.y);
	}

	// Job 4
	[Fact]
	public void EscapeOpensExitOnlyWithNoOtherPopupAndQuitYesQuits () {
		Start();
		// Escape does nothing while Settings is open; once Settings is closed, Escape opens the
		// exit popup.
		Run("click Settings", "key escape");
		Assert.False(Shown("PopupExit"));
		Run("click SettingsClose", "key escape");
		Assert.True(Shown("PopupExit"));
		Run("click QuitNo");
		Assert.False(Shown("PopupExit"));
		Run("key escape", "click QuitYes");
		// QuitYes logs its click and then Quit, and these are the last two lines.
		Assert.Equal(new[] { "Play Click", "Quit" }, Debug.lines.TakeLast(2));
	}

	// Job 5
	[Fact]
	public void RateYesOpensTheRatingLinkAndMarksTheGameRated () {
		Start();
		Run("click Rate", "click RateYes");
		// With no platform saved, the Android rating link is opened.
		Assert.Contains("OpenURL " + GameData.androidRatingURL, Debug.lines);
		Assert.Equal(1, PlayerPrefs.GetInt(GameData.PREFS_IS_RATED));
		Assert.False(Shown("PopupRate"));
		Assert.True(Shown("PanelMain"));
	}

	[Fact]
	public void RateYesOpensTheLinkOfTheSavedPlatform () {
		Start(0, (GameData.PREFS_CUR_PLATFORM, GameData.PLATFORM_IOS));
		Run("click Rate", "click RateYes");
		Assert.Contains("OpenURL " + GameData.iOSRatingURL, Debug.lines);
		Assert.DoesNotContain("OpenURL " + GameData.androidRatingURL, Debug.lines);
	}

	// Job 6
	[Fact]
	public void LinksMailAndShareLeaveTheGame () {
		Start();
		Run("click BuyPro", "click BuyProYes", "click BuyProClose", "click MoreGames");
		// The texture name of the offered game picks the market link checked below, in lower case.
		string shown = Find("OtherGame").GetComponent<UITexture>().mainTexture.name;
		Run("click OtherGame", "click AdsClose", "click Mail", "click Share");
		Assert.Contains("OpenURL " + GameData.proURL, Debug.lines);
		Assert.Contains("OpenURL market://details?id=com.example." + shown.ToLower(), Debug.lines);
		Assert.Contains(Debug.lines, l => l.StartsWith("OpenURL mailto:feedback@"));
		// Share goes through an Android intent: the send action, the plain-text type, text holding
		// a Play Store link, then startActivity.
		Assert.Contains("Android android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", Debug.lines);
		Assert.Contains("Android android.content.Intent.setType(text/plain)", Debug.lines);
		Assert.Contains(Debug.lines, l => l.StartsWith("Android android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT") && l.Contains("play.google.com"));
		Assert.Contains("Android com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", Debug.lines);
	}

	// Job 7
	[Fact]
	public void TheMenuInitialisesFacebookAndActivatesTheApp () {
		Start();
		// Keeping only the FB lines checks their exact order: Init comes before ActivateApp, and
		// neither appears twice.
		Assert.Equal(new[] { "FB Init", "FB ActivateApp" }, Debug.lines.Where(l => l.StartsWith("FB ")));
	}

	// Job 8
	[Fact]
	public void TheControlChosenInTheMenuIsGreenAndALevelStartsInIt () {
		Start();
		Run("click Settings");
		// Tilt is green before the player has chosen anything, so it is the default.
		Assert.Equal(Color.green, Find("CtrlTilt").GetComponent<UIButton>().defaultColor);
		Run("click CtrlTouch");
		// Only the chosen button turns green; the other two go back to white.
		Assert.Equal(new[] { Color.white, Color.green, Color.white }, new[] { "CtrlSteer", "CtrlTouch", "CtrlTilt" }.Select(n => Find(n).GetComponent<UIButton>().defaultColor));
		Assert.Equal(GameData.CTRL_TOUCH, PlayerPrefs.GetInt(GameData.PREFS_GAME_CONTROL));
		// The level is reached through Go this time, and it picks up the control saved in prefs.
		Run("click SettingsClose", "click Play", "click Go", "load Level1");
		Assert.Equal(ControlMode.touch, Controls.controlMode);
		Assert.True(Shown("PanelTouch") && !Shown("PanelPC") && !Shown("PanelTilt"));
	}

	// Job 9
	[Fact]
	public void LoadingClearAllWipesTheSavedPrefs () {
		Start();
		Run("click Play", "load ClearAll");
		// The default of -1 shows that each key is gone, not merely set to 0.
		Assert.Equal(-1, PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT, -1));
		Assert.Equal(-1, PlayerPrefs.GetInt(GameData.PREFS_IS_GARAGE_DONE, -1));
	}

	// Job 10
	[Fact]
	public void OneAdManagerSurvivesTheLoadsAndReachesTheAdServices () {
		Start();
		AdManagerScript ads = AdManagerScript.instance;
		// Going through the menu and the garage twice must not create a second AdManagerScript.
		Run("click Play", "click Back", "click Play");
		Assert.Same(ads, AdManagerScript.instance);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<AdManagerScript>());
		// The log is cleared so that only the lines from the four calls below are compared, in
		// order. The thin banner loads the BANNER size, while the start loads SMART.
		Debug.lines.Clear();
		ads.ShowAdmobThinBannerAd();
		ads.ShowAdmobInterstitialAd();
		ads.ShowChartboostAd();
		ads.ShowChartboostRewardedAd();
		Assert.Equal(new[] { "AdMob EnableAd", "AdMob LoadBannerAd BANNER BOTTOM", "AdMob RefreshBannerAd", "AdMob ShowBannerAd",
			"AdMob LoadInterstitialAd", "Chartboost LoadInterstitialAd", "Chartboost ShowRewardedVideoAd" }, Debug.lines);
	}

	// Job 11
	[Fact]
	public void PlayBackAndHomeFromAPausedLevelNavigate () {
		Start();
		Run("click Play");
		Assert.Equal("Garage", MadLevel.currentLevelName);
		Run("click Back");
		Assert.Equal("MainMenu", MadLevel.currentLevelName);
		Run("click Play", "load Level1", "click Pause", "click Home");
		Assert.Equal("MainMenu", MadLevel.currentLevelName);
		// Home from a paused level sets the time scale back to 1, and the credits moving
		// afterwards confirms that time runs again.
		Assert.Equal(1f, Time.timeScale);
		Run("click Credits", "wait 1");
		Assert.True(Find("CreditsText").transform.localPosition.y > -1000f);
	}

	// Job 12
	[Fact]
	public void TheFirstGarageVisitSeedsTheArraysAndShowsTheLastVehicle () {
		// The second draw being below 6 shows the Chartboost ad in the garage. Fresh prefs fill
		// the arrays with the defaults checked below.
		Start(SeedFor(r => true, r => r < 6));
		Run("click Play");
		Assert.Equal(new[] { true, false, false }, PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS));
		Assert.Equal(new[] { 120f, 140f, 160f }, PlayerPrefsX.GetFloatArray(GameData.PREFS_VEH_SPEED));
		Assert.Equal(new[] { 1, 1, 1 }, PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR));
		Assert.Equal("Lorry1(Clone)", Player.name);
		Assert.False(Player.GetComponent<RCCCarControllerV2>().enabled);
		Assert.True(Player.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal("Style1", Find("Driver").GetComponent<Animation>().playing);
		Assert.Equal("Yellow", Player.GetComponent<MyVehicleProp>().vehMaterial.mainTexture.name);
		// By this point ShowBannerAd has been logged twice.
		Assert.Equal(2, Count("AdMob ShowBannerAd"));
		Assert.Contains("Chartboost LoadInterstitialAd", Debug.lines);
	}

	[Fact]
	public void TheGarageShowsChartboostOnlyOnALowDrawAndSeedsOnlyOnce () {
		// With the garage marked done, the saved arrays are kept. A second draw of 6 or more skips
		// Chartboost. Colour values map as 1 Yellow, 2 Red, 3 Blue, so vehicle 2 with colour 3
		// shows Blue.
		Start(SeedFor(r => true, r => r >= 6), (GameData.PREFS_IS_GARAGE_DONE, 1), ("PREFS_CUR_VEHID", 2));
		PlayerPrefsX.SetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS, new[] { true, true, false });
		PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, new[] { 1, 3, 1 });
		Run("click Play");
		Assert.DoesNotContain("Chartboost LoadInterstitialAd", Debug.lines);
		Assert.Equal("Lorry2(Clone)", Player.name);
		Assert.Equal("Blue", Player.GetComponent<MyVehicleProp>().vehMaterial.mainTexture.name);
		Assert.Equal(new[] { true, true, false }, PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS));
	}

	// Job 13
	[Fact]
	public void BrowsingShowsOneVehicleAndHidesGoOnLockedOnes () {
		Start();
		Run("click Play", "click NextVehicle");
		Assert.Equal("Lorry2(Clone)", Player.name);
		// Vehicles 2 and 3 start locked, and each names the level that unlocks it. A third
		// NextVehicle wraps back to Lorry1.
		Assert.Equal("Clear Level 3 To Unlock this Lorry", Find("UnlockMsg").GetComponent<UILabel>().text);
		Assert.False(Shown("Go"));
		Run("click NextVehicle");
		Assert.Equal("Clear Level 5 To Unlock this Lorry", Find("UnlockMsg").GetComponent<UILabel>().text);
		Run("click NextVehicle");
		Assert.Equal("Lorry1(Clone)", Player.name);
		Assert.Equal("", Find("UnlockMsg").GetComponent<UILabel>().text);
		Assert.True(Shown("Go"));
		// One Player object shows that browsing replaces the vehicle instead of adding another.
		Assert.Single(Host.objects, g => g.tag == "Player");
	}

	// Job 14
	[Fact]
	public void PaintIsSavedForTheShownVehicleAlone () {
		Start();
		Run("click Play", "click NextColor");
		Assert.Equal("Red", Player.GetComponent<MyVehicleProp>().vehMaterial.mainTexture.name);
		// Trace: vehicle 1 goes from colour 1 to 2. Next moves to vehicle 2, which goes from 1 to
		// 2 to 3. Prev returns to vehicle 1, which still has 2. The result is {2, 3, 1}.
		Run("click NextVehicle", "click NextColor", "click NextColor", "click PrevVehicle");
		Assert.Equal(new[] { 2, 3, 1 }, PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR));
		Assert.Equal("Red", Player.GetComponent<MyVehicleProp>().vehMaterial.mainTexture.name);
	}

	[Fact]
	public void VehiclesAndColoursWrapBothWays () {
		Start();
		// Prev from vehicle 1 wraps to 3. PrevColor from 1 wraps to 3, and NextColor from 3 wraps
		// to 1.
		Run("click Play", "click PrevVehicle");
		Assert.Equal("Lorry3(Clone)", Player.name);
		Run("click NextVehicle", "click PrevColor");
		Assert.Equal(3, PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR)[0]);
		Run("click NextColor");
		Assert.Equal(1, PlayerPrefsX.GetIntArray(GameData.PREFS_VEH_COLOR)[0]);
	}

	// Job 15
	[Fact]
	public void GoSavesTheShownVehicleAndLoadsLevelSelect () {
		Start(0, (GameData.PREFS_IS_GARAGE_DONE, 1));
		PlayerPrefsX.SetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS, new[] { true, true, false });
		PlayerPrefsX.SetIntArray(GameData.PREFS_VEH_COLOR, new[] { 1, 1, 1 });
		// Vehicle 2 is unlocked here, so Go is shown for it, and its id is the one stored.
		Run("click Play", "click NextVehicle", "click Go");
		Assert.Equal(2, PlayerPrefs.GetInt("PREFS_CUR_VEHID"));
		Assert.Equal("LevelSelect", MadLevel.currentLevelName);
	}

	// Job 16
	[Fact]
	public void TheLevelSpawnsTheVehicleChosenInTheGarage () {
		// The level spawns vehicle 3 straight from prefs, without going through the garage.
		Start(0, ("PREFS_CUR_VEHID", 3));
		Run("load Level2");
		Assert.Equal(3, Player.GetComponent<MyVehicleProp>().vehId);
		Assert.True(RCCCarControllerV2.isReady);
	}

	// Job 17
	[Fact]
	public void HeldButtonsDriveAndReleasedOnesReturnToZero () {
		StartLevel(1);
		Run("press Accel", "press Brake", "press Left", "press NOS");
		// Held inputs set full values: forward 1, hand brake on, steer -1 for Left, shift on for
		// NOS.
		Assert.Equal((1f, true, -1f, true), (Controls.accelForward, Controls.handBrake, Controls.steer, Controls.shift));
		Run("release Accel", "release Brake", "release Left", "release NOS");
		Assert.Equal((0f, false, 0f, false), (Controls.accelForward, Controls.handBrake, Controls.steer, Controls.shift));
		// Frames before the repeat is due keep the held input.
		Find("Accel").GetComponent<AccelButton>().delay = Find("Brake").GetComponent<BrakeButton>().delay = Find("NOS").GetComponent<NOSButton>().delay = 1f;
		Find("Left").GetComponent<LeftButton>().delay = Find("Right").GetComponent<RightButton>().delay = 1f;
		Run("press Accel", "press Brake", "press Left", "press NOS", "wait 0.5");
		Assert.Equal((1f, true, -1f, true), (Controls.accelForward, Controls.handBrake, Controls.steer, Controls.shift));
		// Releasing Left while Right is held turns steering to 1.
		Run("release Left", "press Right", "wait 0.5");
		Assert.Equal(1f, Controls.steer);
	}

	[Fact]
	public void BrakeReversesWhereAllowedAndSteeringHoldsWhileTheOtherSideIsHeld () {
		StartLevel(1);
		// With reverse allowed, Brake sets accelBack to -1 and leaves the hand brake off.
		Controls.carSetting.isReverseAllowed = true;
		Run("press Brake", "press Left", "press Right", "release Left");
		Assert.Equal((-1f, false, 1f), (Controls.accelBack, Controls.handBrake, Controls.steer));
		Run("release Brake", "release Right");
		Assert.Equal((0f, 0f), (Controls.accelBack, Controls.steer));
	}

	[Fact]
	public void ATwoWheelerDrivesThroughItsOwnController () {
		Start();
		// vehType is static, so the finally block sets it back to FourWheeler and later tests do
		// not get bikes.
		Game.vehType = VehType.TwoWheeler;
		try {
			Game.lorries[0].AddComponent<BikeControl>();
			Run("click Play", "load Level1", "press Accel", "press Brake", "press Right", "click ControlToggle");
			BikeControl bike = Player.GetComponent<BikeControl>();
			// The toggle moves the bike from the default tilt to simple, the same step as for the
			// car.
			Assert.Equal((1f, true, 1f, BikeControlMode.simple), (bike.accelForward, bike.brake, bike.steer, bike.controlMode));
			Run("release Accel", "release Brake", "release Right");
			Assert.Equal((0f, false, 0f), (bike.accelForward, bike.brake, bike.steer));
		} finally {
			Game.vehType = VehType.FourWheeler;
		}
	}

	// Job 18
	[Fact]
	public void ControlToggleCyclesPanelAndModeTogether () {
		StartLevel(1);
		// From tilt the order runs simple, touch, then tilt again.
		foreach (var (mode, panel) in new[] { (ControlMode.tilt, "PanelTilt"), (ControlMode.simple, "PanelPC"), (ControlMode.touch, "PanelTouch"), (ControlMode.tilt, "PanelTilt") }) {
			Assert.Equal(mode, Controls.controlMode);
			// Comparing with a single-name array checks that exactly one panel is shown.
			Assert.Equal(new[] { panel }, new[] { "PanelPC", "PanelTouch", "PanelTilt" }.Where(Shown));
			Run("click ControlToggle");
		}
	}

	// Job 19
	[Fact]
	public void ChangeCamMakesTheNextViewTheActiveOneWrapping () {
		StartLevel(1);
		Run("click ChangeCam");
		Assert.True(Shown("Cam2") && !Shown("Cam1"));
		Run("click ChangeCam");
		Assert.True(Shown("Cam1") && !Shown("Cam2"));
		// Each ChangeCam click logs one Play Click, and two clicks wrap back to Cam1.
		Assert.Equal(2, Count("Play Click"));
	}

	// Job 20
	[Fact]
	public void HornSoundsAndTheDriverHonks () {
		StartLevel(1);
		Run("click Horn");
		Assert.Contains("Play Horn", Debug.lines);
		Assert.Equal("Horn", Find("Driver").GetComponent<Animation>().playing);
	}

	// Job 21
	[Fact]
	public void TheFinishNeedsThePassengerThenClearsTheLevel () {
		StartLevel(3);
		UILabel message = Find("DispMsg").GetComponent<UILabel>();
		Run("enter Finish");
		// The message stays for 4 seconds: it is still set at 3.9 s and empty at 4.0 s.
		Assert.Equal("No Passenger! Pick up the passenger and come.", message.text);
		Run("wait 3.9");
		Assert.NotEqual("", message.text);
		Run("wait 0.1");
		Assert.Equal("", message.text);
		Run("enter Passenger");
		Assert.False(Shown("PassengerGlow"));
		Assert.True(Player.GetComponent<MyVehicleProp>().isPassengerPick);
		Run("enter Finish");
		Assert.False(Shown("PanelGame"));
		Assert.True(Shown("PanelLevelCleared"));
		Assert.Contains("Play Result", Debug.lines);
		// Clearing level 3 unlocks the second vehicle.
		Assert.Equal(new[] { true, true, false }, PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS));
	}

	[Fact]
	public void OnlyTheFirstPassengerBoardsAndOnlyLevelsThreeAndFiveUnlock () {
		StartLevel(1);
		Run("enter BusPassenger", "enter Passenger", "enter Finish");
		// Only the first passenger entered loses its glow. Clearing level 1 unlocks nothing, while
		// clearing level 5 leaves all three unlocked, though level 3 was never cleared here.
		Assert.False(Shown("BusPassengerGlow"));
		Assert.True(Shown("PassengerGlow"));
		Assert.Equal(new[] { true, false, false }, PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS));
		Run("load Level5", "enter Passenger", "enter Finish");
		Assert.Equal(new[] { true, true, true }, PlayerPrefsX.GetBoolArray(GameData.PREFS_VEH_UNLOCKEDSTATUS));
	}

	// Job 22
	[Fact]
	public void RockSoundsTheHornAndLooseGoodsFailTheLevel () {
		StartLevel(1);
		// Only a Rock hit on veh_body sounds the horn. Goods hitting Player, box or veh_body
		// leaves the level running, and only hitting road fails it.
		Run("hit Rock veh_body", "hit Goods Player", "hit Goods box", "hit Goods veh_body");
		Assert.Equal(1, Count("Play TrafficHorn"));
		Assert.True(Shown("PanelGame"));
		Run("hit Goods road");
		Assert.False(Shown("PanelGame"));
		Assert.True(Shown("PanelLevelFailed"));
		Assert.Contains("Play LadyScream", Debug.lines);
	}

	[Fact]
	public void TheRockSoundsAtMostOnceInTwoSecondsAndOnlyForTheBody () {
		StartLevel(1);
		// A hit on Player does not count. At 1.9 s the horn is still blocked, and at 2.0 s it
		// sounds again.
		Run("hit Rock Player", "hit Rock veh_body", "wait 1.9", "hit Rock veh_body");
		Assert.Equal(1, Count("Play TrafficHorn"));
		Run("wait 0.1", "hit Rock veh_body");
		Assert.Equal(2, Count("Play TrafficHorn"));
	}

	[Fact]
	public void FallsAndHitsCountNeitherBeforeTheLevelIsReadyNorAfterItEnds () {
		Start();
		// The level is loaded through MadLevel and the collision is sent by hand, both outside
		// Game.Run, and the horn stays silent.
		MadLevel.LoadLevelByName("Level1");
		Find("Rock").SendMessage("OnCollisionEnter", new Collision { collider = Find("Body").GetComponent<Collider>() });
		Assert.Equal(0, Count("Play TrafficHorn"));
		// Entering the cliff as Player keeps the level going, and veh_body fails it. After the
		// failure, neither hit below sounds or screams again.
		Run("enter Cliff Player");
		Assert.True(Shown("PanelGame"));
		Run("enter Cliff veh_body");
		Assert.True(Shown("PanelLevelFailed"));
		Run("hit Rock veh_body", "hit Goods road");
		Assert.Equal(0, Count("Play TrafficHorn"));
		Assert.Equal(1, Count("Play LadyScream"));
	}

	// Job 23
	[Fact]
	public void TrafficRunsOnlyWhileThePlayerIsFastAfterTheTrigger () {
		StartLevel(1);
		CameraPathAnimator path = Find("TrafficPath").GetComponent<CameraPathAnimator>();
		Run("speed 30", "wait 3.1");
		// Speed alone does not move the traffic. After the trigger, 1 s moves it 0.1. At speed 20
		// it stops, and at 30 it runs on, to about 0.83 of the path with the car still shown; 0.3
		// s later the car is hidden.
		Assert.Equal(0f, path.percentage);
		Run("enter TrafficTrigger", "wait 1");
		Assert.Equal(0.1f, path.percentage, 3);
		Run("speed 20", "wait 1");
		Assert.Equal(0.1f, path.percentage, 3);
		Run("speed 30", "wait 7.3");
		Assert.True(Shown("TrafficCar"));
		Run("wait 0.3");
		Assert.False(Shown("TrafficCar"));
	}

	// Job 24
	[Fact]
	public void PauseFreezesRestartReloadsAndNextLoadsTheNextLevel () {
		StartLevel(1);
		Run("click Pause");
		// Pausing freezes time, hides the game panel and turns off the camera's AudioListener.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("PanelPause") && !Shown("PanelGame"));
		Assert.False(Find("MainCamera").GetComponent<AudioListener>().enabled);
		Run("click Restart");
		Assert.Equal(1f, Time.timeScale);
		// The first load of Level1 plus the restart gives two LoadScene lines.
		Assert.Equal(2, Count("LoadScene Level1"));
		Run("enter Passenger", "enter Finish", "click Next");
		Assert.Equal("Level2", MadLevel.currentLevelName);
	}

	[Fact]
	public void NextAfterTheLastLevelLoadsLevelSelect () {
		StartLevel(5);
		Run("enter Passenger", "enter Finish", "click Next");
		// Next after level 5 goes to LevelSelect, not to a sixth level.
		Assert.Equal("LevelSelect", MadLevel.currentLevelName);
	}
}
