/*
 * Runs the built example as a child process for each GameTests case, in a fresh temporary
 * directory, sends all commands at once and keeps everything the game prints. Parts cuts that
 * output at each show listing, and Lists, Line and Numbers read one object's line out of a part.
 * Each assertion is therefore about what a show listed, or what was refused or printed between two
 * shows. Some cases write playerprefs.txt first to start from stored progress, and read it back
 * after the run. LevelRuleTests instead load a level inside the test process through Program and
 * Player, whose state is static, and the assembly attribute runs all tests one at a time.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test runs the example as the program, from scene 0 with empty prefs, and types commands.</summary>
public class GameTests
{
	/// <summary>
	/// The path from a fresh start into Level1: each click meets the need that the click before it
	/// set up, and InLevelOne is pressed on LevelSelect.
	/// </summary>
	static readonly string[] toLevel1 = { "click accept", "click onplay", "click gari1", "click ButtonControl", "click InLevelOne" };

	static string NewDirectory() => Directory.CreateTempSubdirectory().FullName;

	static string Play(params string[] commands) => PlayIn(NewDirectory(), commands);

	/// <summary>
	/// The working directory is where the game reads and writes playerprefs.txt. Closing input
	/// after the last command ends the game's read loop. Reading output to the end before waiting
	/// keeps a full output pipe from holding the game up.
	/// </summary>
	static string PlayIn(string directory, params string[] commands)
	{
		using var game = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
			{ WorkingDirectory = directory, RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(string.Join("\n", commands) + "\n");
		game.StandardInput.Close();
		var output = game.StandardOutput.ReadToEnd();
		game.WaitForExit();
		return output;
	}

	/// <summary>
	/// Throws if the game never stored a pref, since the file is written only when a value changes.
	/// </summary>
	static string[] Prefs(string directory) => File.ReadAllLines(Path.Combine(directory, "playerprefs.txt"));

	/// <summary>The output cut before each show: part n holds show n's list of shown objects and what printed after it.</summary>
	static string[] Parts(string output) => Regex.Split(output, "(?=^scene )", RegexOptions.Multiline);

	static bool Lists(string part, string name) => Line(part, name) != null;

	/// <summary>
	/// Matches the exact name or the name followed by a space, so car1 does not match car1lock or
	/// car1selectbutton; the two spaces are Show's indent.
	/// </summary>
	static string Line(string part, string name) => part.Split('\n').FirstOrDefault(line => line == "  " + name || line.StartsWith("  " + name + " "));

	/// <summary>
	/// Takes only numbers with a decimal point. On a traffic line, indexes 0 to 2 are the position
	/// and 3 to 6 are the rotation's x, y, z and w.
	/// </summary>
	static float[] Numbers(string part, string name) =>
		Regex.Matches(Line(part, name), @"-?\d+\.\d+").Select(m => float.Parse(m.Value, CultureInfo.InvariantCulture)).ToArray();

	[Fact]
	public void PrivacyConsentCoversTheMenuUntilAccepted()
	{
		var directory = NewDirectory();
		// The first show comes while the consent panel covers the menu, so onplay is refused in
		// part 1. Decline is expected to bring declinepanel for part 2, and ok and accept to clear
		// both panels by part 3.
		var output = PlayIn(directory, "show", "click onplay", "click decline", "show", "click ok", "click link", "click accept", "wait 1", "show");
		var parts = Parts(output);
		Assert.True(Lists(parts[1], "policypanel"));
		Assert.Contains("refused: onplay", parts[1]);
		Assert.True(Lists(parts[2], "declinepanel"));
		Assert.Contains("open URL https://selmelix.blogspot.com/p/privacy-policy.html", parts[2]);
		Assert.False(Lists(parts[3], "policypanel") || Lists(parts[3], "declinepanel"));
		Assert.Single(Regex.Matches(output, "startapp: splash shown"));
		Assert.Contains("policy=1", Prefs(directory));
	}

	[Fact]
	public void CarouselGoesRoundTheThreeCarsWithTheLocksOfCarsNotWon()
	{
		// Three onright clicks go round to car1 again. With empty prefs, gari2 and gari3 are
		// refused because car1lock and car2lock are listed.
		var parts = Parts(Play("click accept", "click onplay", "show", "click onright", "show", "click gari2", "click onright", "show",
			"click gari3", "click onright", "wait 0.02", "show", "click onback", "show"));
		Assert.True(Lists(parts[1], "car1") && Lists(parts[1], "bar1") && Lists(parts[1], "car1selectbutton") && !Lists(parts[1], "mainpanel"));
		Assert.True(Lists(parts[2], "car2") && Lists(parts[2], "car1lock") && !Lists(parts[2], "car1"));
		Assert.Contains("refused: gari2", parts[2]);
		Assert.True(Lists(parts[3], "car3") && Lists(parts[3], "car2lock") && !Lists(parts[3], "car1lock"));
		Assert.Contains("refused: gari3", parts[3]);
		Assert.True(Lists(parts[4], "car1") && !Lists(parts[4], "car3") && !Lists(parts[4], "car2lock"));
		Assert.Contains("admob: banner mainmenu1 shown", parts[4]);
		Assert.True(Lists(parts[5], "mainpanel") && !Lists(parts[5], "carSelecPanel"));
	}

	[Fact]
	public void ThePickedCarIsTheOnlyCarInTheLevel()
	{
		// After gari1 the carousel gives way to the mode panel. In the level, the other two cars
		// are not listed, so they are hidden.
		var parts = Parts(Play("click accept", "click onplay", "click gari1", "show", "click ButtonControl", "click InLevelOne", "wait 0.02", "show"));
		Assert.True(Lists(parts[1], "modepanel") && !Lists(parts[1], "carSelecPanel"));
		Assert.True(Lists(parts[2], "playerCar") && !Lists(parts[2], "playerCar1") && !Lists(parts[2], "playerCar2"));
	}

	[Theory]
	[InlineData(1, "playerCar", "ButtonControl", 0, "False", "False")]
	[InlineData(2, "playerCar1", "tileControl", 1, "True", "False")]
	[InlineData(3, "playerCar2", "SteerringControl", 2, "False", "True")]
	public void TheControllerChoiceIsStoredAndSetOnTheCarInTheLevel(int carNumber, string car, string button, int type, string accelerometer, string wheel)
	{
		var directory = NewDirectory();
		// Stored unlocks for cars 2 and 3, so gari2 and gari3 are not refused.
		File.WriteAllLines(Path.Combine(directory, "playerprefs.txt"), new[] { "carrlock1=2", "carrlock2=3" });
		// carNumber - 1 onright clicks bring car n round, so car 3 takes two.
		var carousel = new[] { "click accept", "click onplay" }.Concat(Enumerable.Repeat("click onright", carNumber - 1));
		// The first ControllerOptions press is expected to leave the three controller buttons
		// hidden, so the first pick is refused. The second press shows them, and that pick then
		// loads LevelSelect before InLevelOne.
		var parts = Parts(PlayIn(directory, carousel.Concat(new[] { "click gari" + carNumber,
			"click ControllerOptions", "show", "click " + button, "click ControllerOptions", "show",
			"click " + button, "wait 0.02", "click InLevelOne", "wait 0.02", "show" }).ToArray()));
		Assert.False(Lists(parts[1], "steeringControlBtn") || Lists(parts[1], "buttonsControlBtn") || Lists(parts[1], "tiltControlBtn"));
		Assert.Contains("refused: " + button, parts[1]);
		Assert.True(Lists(parts[2], "steeringControlBtn") && Lists(parts[2], "buttonsControlBtn") && Lists(parts[2], "tiltControlBtn"));
		Assert.Contains("load scene 1 LevelSelect", parts[2]);
		// Row 2, for example: tileControl stores ControllerType=1 and sets only
		// useAccelerometerForSteer on playerCar1.
		Assert.Contains("ControllerType=" + type, Prefs(directory));
		Assert.Equal($"  {car} useAccelerometerForSteer {accelerometer} steeringWheelControl {wheel}", Line(parts[3], car));
	}

	[Fact]
	public void MenuLinksOpenTheStoreAndExitAsksFirst()
	{
		// onexit opens yesnopanel, which blocks onplay, and no closes it. yes quits, so the last
		// show is never read and the output ends at the quit line, in three parts.
		var output = Play("click accept", "click onmoregames", "click onrateus", "click onexit", "show", "click onplay", "click no", "show",
			"click onexit", "click yes", "show");
		var parts = Parts(output);
		Assert.Contains("open URL https://play.google.com/store/search?q=selmelix&c=apps&hl=en", parts[0]);
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.selmelix.drive.snow.offroad.prado.jeep.simulator.apps", parts[0]);
		Assert.True(Lists(parts[1], "yesnopanel"));
		Assert.Contains("refused: onplay", parts[1]);
		Assert.Contains("admob: banner mainmenu1 shown", parts[1]);
		Assert.False(Lists(parts[2], "yesnopanel"));
		Assert.EndsWith("quit\n", output);
		Assert.Equal(3, parts.Length);
	}

	[Fact]
	public void EachFinishedLevelUnlocksOnlyTheNextOne()
	{
		// Program's level button names, in level order.
		string[] levelButtons = { "InLevelOne", "InLevelTwo", "InLevelThree", "InLevelFour", "InLevelFive", "InLevelSix", "InLevelSeven",
			"InLevelEight", "InLevelNine", "InLevelTen", "InLeveleleven", "InLeveltwelve", "InLevelThirteen", "InLevelfourteen", "InLevelfifteen" };
		var directory = NewDirectory();
		// Starts with InLevelTwo, which is refused while lock2 is shown.
		var commands = new List<string> { "click accept", "click onplay", "click gari1", "click ButtonControl", "click InLevelTwo" };
		foreach (var button in levelButtons)
			commands.AddRange(new[] { "click " + button, "wait 6.1", "enter finish", "wait 2.1", "click next", "wait 0.02", "show" });
		var parts = Parts(PlayIn(directory, commands.ToArray()));
		Assert.Contains("refused: InLevelTwo needs !lock2", parts[0]);
		for (var level = 1; level <= 15; level++)
		{
			// Level L is scene L + 1, and parts[L - 1] holds its load, so level 1 appears as load
			// scene 2 Level1.
			Assert.Contains($"load scene {level + 1} Level{level}\n", parts[level - 1]);
			// Only the text after the return to LevelSelect is checked, because the InLevelTwo
			// refusal comes before it.
			Assert.DoesNotContain("refused", parts[level - 1].Split("load scene 1 LevelSelect").Last());
			for (var lockNumber = 2; lockNumber <= 15; lockNumber++)
				Assert.Equal(lockNumber > level + 1, Lists(parts[level], "lock" + lockNumber));
		}
		// Passing levels 5 and 10 on the way also stores both car unlocks.
		Assert.Contains("carrlock1=2", Prefs(directory));
		Assert.Contains("carrlock2=3", Prefs(directory));
	}

	[Theory]
	[InlineData("level5", "carrlock1=2", "carrlock2", "car2", "car1lock", "gari2")]
	[InlineData("level10", "carrlock2=3", "carrlock1", "car3", "car2lock", "gari3")]
	public void FinishingLevelsFiveAndTenUnlocksCarsTwoAndThree(string level, string unlock, string stillLocked, string car, string carLock, string gari)
	{
		var directory = NewDirectory();
		// policy=1 skips the consent panel.
		File.WriteAllLines(Path.Combine(directory, "playerprefs.txt"), new[] { "policy=1", level + "=1" });
		// The first run reaches the mode panel and runs one more frame, after which the finished
		// level is expected to have become a car unlock.
		PlayIn(directory, "click onplay", "click gari1", "click ButtonControl", "wait 0.02");
		Assert.Contains(unlock, Prefs(directory));
		Assert.DoesNotContain(Prefs(directory), line => line.StartsWith(stillLocked));
		// The second run reuses the directory, so it reads that pref. wait 0 runs no frame and
		// keeps the command list the same length for car 2.
		var parts = Parts(PlayIn(directory, "click onplay", "click onright", car == "car3" ? "click onright" : "wait 0", "show", "click " + gari, "show"));
		Assert.True(Lists(parts[1], car) && !Lists(parts[1], carLock));
		Assert.True(Lists(parts[2], "modepanel"));
	}

	[Fact]
	public void ALevelLoadsBehindItsPanelWithOneInterstitialUnlessRestarted()
	{
		// The waits add up, so the shows come at 0.02, 3.92, 4.12 and 6.12 s after the last click,
		// then once more after the restart.
		var parts = Parts(Play(toLevel1.Concat(new[] { "wait 0.02", "show", "wait 3.9", "show", "wait 0.2", "show", "wait 2", "show",
			"click pause", "click restart", "wait 1", "show" }).ToArray()));
		// Wants the load, then the loading banner, then the interstitial, in that order, with any
		// lines between.
		Assert.Matches("load scene 2 Level1\n(.*\n)*admob: banner levelloading1 shown\n(.*\n)*admob: interstitial shown\n", parts[0]);
		Assert.True(Lists(parts[1], "loadingpanel"));
		Assert.DoesNotContain("gameplay", parts[1]);
		Assert.Contains("admob: banner levelloading1 taken down\nadmob: banner gameplay shown", parts[2]);
		Assert.True(Lists(parts[3], "loadingpanel"));
		Assert.False(Lists(parts[4], "loadingpanel"));
		Assert.Contains("load scene 2 Level1", parts[4]);
		// A restart reloads Level1 behind its loading panel but shows no interstitial.
		Assert.DoesNotContain("interstitial shown", parts[4]);
		Assert.True(Lists(parts[5], "loadingpanel"));
	}

	[Fact]
	public void PauseShowsOneAdAndItsPanelUntilResumed()
	{
		// The second pause is refused because pausepanel is shown by then; later, next is refused
		// because completepanel is hidden.
		var parts = Parts(Play(toLevel1.Concat(new[] { "wait 7", "click pause", "click pause", "show", "click resume", "show",
			"click pause", "click next", "click restart", "wait 7", "click pause", "click mainmenu" }).ToArray()));
		Assert.Contains("admob: banner gameplay taken down\nunity ads: video shown\nadmob: banner modeplay1 shown\nrefused: pause", parts[0]);
		Assert.True(Lists(parts[1], "pausepanel"));
		Assert.Contains("admob: banner modeplay1 taken down\nadmob: banner gameplay shown", parts[1]);
		Assert.False(Lists(parts[2], "pausepanel"));
		// Cut at the next refusal, so only the pause after the resume is checked for a video.
		Assert.DoesNotContain("unity ads", parts[2].Split("refused: next")[0]);
		Assert.Contains("load scene 2 Level1", parts[2]);
		Assert.EndsWith("load scene 0 MainMenu\n", parts[2]);
	}

	[Fact]
	public void PauseStopsTheTimerTheWheelAndPendingInvokes()
	{
		// The finish is touched just before the pause, so the complete panel must wait until after
		// resume.
		var parts = Parts(Play(toLevel1.Concat(new[] { "wait 7", "enter finish", "click pause", "show", "wait 5", "show", "click resume",
			"wait 2.1", "show" }).ToArray()));
		// These lines stay equal only if nothing moved during five paused seconds; Player runs no
		// Invoke while timeScale is 0.
		Assert.Equal(Line(parts[1], "timertext"), Line(parts[2], "timertext"));
		Assert.Equal(Line(parts[1], "wheel"), Line(parts[2], "wheel"));
		Assert.False(Lists(parts[2], "completepanel"));
		Assert.True(Lists(parts[3], "completepanel"));
	}

	[Fact]
	public void BackOnTheMainMenuTheLoadingPanelAndAdsShowAgain()
	{
		// The shows come 0.02, 4.12 and 6.12 s after the main menu reloads.
		var parts = Parts(Play(toLevel1.Concat(new[] { "wait 7", "click pause", "click mainmenu", "wait 0.02", "show", "wait 4.1", "show",
			"wait 2", "show" }).ToArray()));
		Assert.Matches("load scene 0 MainMenu\n(.*\n)*admob: banner loadingmain1 shown\n(.*\n)*admob: interstitial shown\n", parts[0]);
		Assert.True(Lists(parts[1], "loadingpanel"));
		Assert.Contains("admob: banner mainmenu1 shown", parts[1]);
		Assert.True(Lists(parts[2], "loadingpanel"));
		Assert.Contains("admob: banner loadingmain1 taken down", parts[2]);
		Assert.False(Lists(parts[3], "loadingpanel"));
	}

	[Fact]
	public void ThePlayerAtTheFinishCompletesTheLevel()
	{
		var directory = NewDirectory();
		var parts = Parts(PlayIn(directory, toLevel1.Concat(new[] { "wait 7", "enter finish", "show", "wait 1.9", "show", "wait 0.2", "show",
			"wait 1", "show" }).ToArray()));
		// These closing lines come from enter finish, the last command before the first show.
		Assert.EndsWith("admob: banner gameplay shown\nadmob: banner gameplay taken down\n", parts[0]);
		Assert.True(!Lists(parts[1], "rcccam") && Lists(parts[1], "pradocamera") && Lists(parts[1], "hummercam") && Lists(parts[1], "jeepcamera"));
		// The complete panel is expected between 1.9 and 2.1 s after the finish, with a heyzap
		// interstitial printed in between.
		Assert.False(Lists(parts[2], "completepanel"));
		Assert.Contains("heyzap: interstitial default shown", parts[2]);
		Assert.True(Lists(parts[3], "completepanel"));
		// The timer text is expected to stop once the level is complete.
		Assert.Equal(Line(parts[3], "timertext"), Line(parts[4], "timertext"));
		Assert.Contains("level1=1", Prefs(directory));
	}

	[Fact]
	public void EachCoinCountsOnceAndTheThirdCompletesTheLevel()
	{
		var directory = NewDirectory();
		var coins = new[] { "enter coin1", "enter coin1", "show", "enter coin2", "enter coin3", "wait 2.1", "show" };
		// After three coins comes a restart, then two coins, a pause and another restart, then one
		// coin alone, which must not complete the level, then coins 2 and 3.
		var parts = Parts(PlayIn(directory, toLevel1.Concat(new[] { "wait 7" }).Concat(coins).Concat(new[] { "click restart", "wait 7", "enter coin1",
			"enter coin2", "click pause", "click restart", "wait 7", "enter coin1", "wait 2.1", "show", "enter coin2", "enter coin3", "wait 2.1", "show" }).ToArray()));
		// The second enter coin1 is refused because the coin is hidden after its first pickup, so
		// its line prints once.
		Assert.Single(Regex.Matches(parts[0], "ahoaho"));
		Assert.Contains("refused: coin1 is not shown", parts[0]);
		Assert.True(!Lists(parts[1], "coin1") && Lists(parts[1], "coin2") && !Lists(parts[1], "completepanel"));
		Assert.Contains("chana mereya mereya", parts[1]);
		Assert.True(Lists(parts[2], "completepanel") && Lists(parts[2], "pradocamera") && !Lists(parts[2], "rcccam"));
		Assert.False(Lists(parts[3], "completepanel"));
		Assert.True(Lists(parts[4], "completepanel"));
		Assert.Contains("level1=1", Prefs(directory));
	}

	[Fact]
	public void TheTimerRunsOutIntoTheFailPanel()
	{
		var output = Play(toLevel1.Concat(new[] { "wait 1", "show", "wait 88.9", "show", "wait 0.2", "show", "wait 1", "show" }).ToArray());
		var parts = Parts(output);
		// gametime is 90, so after 1 s the first number on the timer line should be near 89.
		Assert.InRange(Numbers(parts[1], "timertext")[0], 88.9f, 89.1f);
		// No fail panel at 89.9 s, but there is one at 90.1 s, and the timer then stays as it is.
		Assert.False(Lists(parts[2], "failpanel"));
		Assert.True(Lists(parts[3], "failpanel"));
		Assert.Equal(Line(parts[3], "timertext"), Line(parts[4], "timertext"));
		Assert.Single(Regex.Matches(output, "heyzap"));
	}

	[Fact]
	public void TrafficDrivesRoundTheWaypointsFacingEach()
	{
		// The shows come at 2, 6, 10, 14 and 18 s, at 10 units a second round a square with
		// 40-unit sides. 60 units is 20 along the second leg, and 180 units is one 160-unit lap
		// plus 20.
		var parts = Parts(Play(toLevel1.Concat(new[] { "wait 2", "show", "wait 4", "show", "wait 4", "show", "wait 4", "show", "wait 4", "show" }).ToArray()));
		// Where the car should be along its leg, and where it should face, after 2, 6, 10, 14 and 18 seconds.
		float[][] expected = { new[] { 20f, 0, 1, 0 }, new[] { 40f, 20, 0, 1 }, new[] { 20f, 40, -1, 0 }, new[] { 0f, 20, 0, -1 }, new[] { 20f, 0, 1, 0 } };
		for (var i = 0; i < expected.Length; i++)
		{
			var n = Numbers(parts[i + 1], "traffic");
			Assert.InRange(n[0], expected[i][0] - 3, expected[i][0] + 3);
			Assert.InRange(n[2], expected[i][1] - 3, expected[i][1] + 3);
			// The forward axis of rotation (x, y, z, w) = (n[3], n[4], n[5], n[6]).
			Assert.InRange(2 * (n[3] * n[5] + n[6] * n[4]), expected[i][2] - 0.05f, expected[i][2] + 0.05f);
			// At 2 s, the rotated Z axis should have x component 1 and z component 0, so the car
			// faces +x.
			Assert.InRange(1 - 2 * (n[3] * n[3] + n[4] * n[4]), expected[i][3] - 0.05f, expected[i][3] + 0.05f);
		}
	}

	[Fact]
	public void TheWheelTurnsAboutItsXAxisAtItsSpeed()
	{
		var parts = Parts(Play(toLevel1.Concat(new[] { "wait 2", "show" }).ToArray()));
		var q = Numbers(parts[1], "wheel");
		// A turn about X alone has y and z exactly 0 and an angle of 2·atan2(x, w); the test wants
		// 10 degrees after 2 s.
		Assert.Equal(10f, 2 * MathF.Atan2(q[0], q[3]) * 180 / MathF.PI, 0.1f);
		Assert.Equal(0f, q[1]);
		Assert.Equal(0f, q[2]);
	}
}

/// <summary>Rules that typed commands cannot reach, on a level that the example builds in this process.</summary>
public class LevelRuleTests
{
	static GameObject Find(string name) => Player.objects.Find(o => o.name == name);

	static void LoadLevel1(bool carSettings)
	{
		// Later pref writes land in a new temporary directory.
		Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
		// loadedLevelName stays null until a scene loads in this process, so the scenes are
		// registered once even when both tests run.
		if (Application.loadedLevelName == null)
			Program.AddScenes();
		// LoadLevel only sets Player.pending. The frame builds Level1 at its end, before any
		// script has started, so the car flags below are set before the second frame runs Start.
		Application.LoadLevel(2);
		Player.Frame();
		foreach (var car in new[] { "playerCar", "playerCar1", "playerCar2" })
			(Find(car).GetComponent<RCCCarControllerV2>().useAccelerometerForSteer, Find(car).GetComponent<RCCCarControllerV2>().steeringWheelControl) = (carSettings, carSettings);
		Player.Frame();
	}

	[Fact]
	public void WithoutAStoredControllerTypeTheCarsGetButtons()
	{
		// Both flags are set true before Start; with no ControllerType stored, both are expected
		// to end false.
		LoadLevel1(true);
		foreach (var car in new[] { "playerCar", "playerCar1", "playerCar2" })
			Assert.False(Find(car).GetComponent<RCCCarControllerV2>().useAccelerometerForSteer || Find(car).GetComponent<RCCCarControllerV2>().steeringWheelControl);
	}

	[Fact]
	public void OnlyThePlayerTriggersTheFinishAndTheCoins()
	{
		LoadLevel1(false);
		// Each trigger gets the other object's Collider, not a Player car's.
		Find("finish").GetComponent<complete>().OnTriggerEnter(Find("coin1").GetComponent<Collider>());
		Find("coin1").GetComponent<coins>().OnTriggerEnter(Find("finish").GetComponent<Collider>());
		// 150 frames of 0.02 s make 3 s, past the time the complete panel needs after a Player
		// touches the finish.
		for (var frame = 0; frame < 150; frame++)
			Player.Frame();
		Assert.Equal(0, coins.y);
		Assert.True(Find("coin1").activeSelf && Find("rcccam").activeSelf && !Find("pradocamera").activeSelf && !Find("completepanel").activeSelf);
	}
}
