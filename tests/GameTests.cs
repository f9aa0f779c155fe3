/*
 * Drives Game only through its Type method, line by line as a player would, and asserts on the
 * text each line returns: what the scripts printed, then the screen. The constructor runs before
 * each test, deleting the prefs file and building a fresh Game, so each test starts as a first
 * run. Restart resets the static state a new Game does not: GameManager's instance field and
 * Time.timeScale. The new Game's constructor itself resets Engine.quit and reloads the main menu,
 * while PlayerPrefs live on in their file across restarts.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The jobs, typed into the example's own start as a player would.
public class GameTests
{
	Game game;

	public GameTests()
	{
		// Without this a gamelevel saved by an earlier test would unlock levels here.
		PlayerPrefs.DeleteAll();
		Restart();
	}

	// a new run of the game: only the prefs file is kept
	void Restart()
	{
		// GameManager keeps its state in a private static field named instance, which outlives the
		// Game object, so it is cleared by reflection before the new run.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// A finished or paused hunt leaves timeScale at 0, and Time is static, so the next run
		// would start frozen.
		Time.timeScale = 1;
		game = new Game();
	}

	// the screen after the last line
	string Type(params string[] lines)
	{
		// Only the last line's output is returned, so an assertion on printed text such as an ad
		// line must be on the line that printed it.
		string screen = "";
		foreach (string line in lines)
			screen = game.Type(line);
		return screen;
	}

	[Fact]
	public void FirstRunUnlocksLevelOneAndLaterRunsKeepWhatWasWon()
	{
		// The first run has written gamelevel 1; a saved 4 then hides lock1 to lock4 and leaves
		// lock5 on screen.
		Assert.Equal(1, PlayerPrefs.GetInt("gamelevel"));
		PlayerPrefs.SetInt("gamelevel", 4);
		Restart();
		string selection = Type("Play");
		Assert.DoesNotContain("lock4(", selection);
		Assert.Contains("lock5(", selection);
	}

	[Fact]
	public void MenuButtonsOpenTheStoreTheModesAndLevelSelection()
	{
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.wild.boar.hunter", game.Type("Rateus"));
		Assert.Contains("OpenURL https://play.google.com/store/search?q=ExampleStudio", game.Type("morefun"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", game.Type("MoreFun"));
		Assert.Contains("[level selection]", Type("Play"));
		// back returns to the menu, and modeselect needs five frames of waiting before Mode
		// reaches (0,0).
		Assert.Contains("Mode(0,0)", Type("back", "modeselect", "wait 0.5"));
	}

	[Fact]
	public void ExitDialogBlocksTheMenuUntilClosedAndYesQuits()
	{
		// Escape is held for one frame; while the exit dialog is open, Rateus opens nothing and
		// Play keeps the main menu.
		Assert.Contains("ExitDialog(0,0)", Type("key Escape", "wait 0.5"));
		Assert.DoesNotContain("OpenURL", game.Type("Rateus"));
		Assert.Contains("[main menu]", Type("Play"));
		Assert.Contains("ExitDialog(13,0)", Type("nobtn", "wait 0.5"));
		Assert.Contains("[level selection]", Type("Play"));
		// Engine.quit turns true only through Application.Quit, so yesbtn must reach it.
		Type("back", "key Escape", "yesbtn");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelSelectionLoadsOnlyUnlockedLevels()
	{
		string selection = game.Type("Play");
		Assert.Contains("Ad: AdMob interstitial", selection);
		Assert.DoesNotContain("lock1(", selection);
		Assert.Contains("lock2(", selection);
		// Buttons map to one level above their number: loadlevel is level 1, loadlevel1 is level
		// 2, still locked on a first run, so the selection stays.
		Assert.Contains("[level selection]", Type("loadlevel1"));
		Assert.Contains("[main menu]", Type("back"));
		string hunt = Type("Play", "loadlevel");
		Assert.Contains("Ad: AdMob banner", hunt);
		Assert.Contains("[hunt, level 1 |", hunt);
	}

	[Fact]
	public void HuntStartsItsLevelAndCountsDown()
	{
		PlayerPrefs.SetInt("gamelevel", 3);
		string start = Type("Play", "loadlevel2");
		// Level 3 starts with 180 seconds and three boars to kill, against 60 and one for level 1.
		Assert.Contains("[hunt, level 3 | Timer 180 | Total 3 | TotalKill 0]", start);
		Assert.Contains("chicken3(", start);
		Assert.DoesNotContain("chicken4(", start);
		Assert.Contains("story3(0,", start);
		// 2.5 seconds is 25 frames; 180 − 2.5 = 177.5 shows as 178, and story3 has moved from x 0
		// to 10.
		string later = Type("wait 2.5");
		Assert.Contains("Timer 178 |", later);
		Assert.Contains("story3(10,", later);
	}

	[Fact]
	public void RunningOutOfTimeEndsTheGame()
	{
		Type("Play", "loadlevel");
		// 62 seconds outlasts level 1's 60; after that shoot is refused because its tk2dcam1
		// object is no longer active.
		string end = game.Type("wait 62");
		Assert.Contains("Timer 0 |", end);
		Assert.Contains("Replay(", end);
		Assert.Contains("dilogbox(0,", end);
		Assert.Contains("Ad: AdMob interstitial", end);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("no such button", Type("shoot"));
	}

	[Fact]
	public void PauseStopsTheTimerUntilResumed()
	{
		// 60 − 5.5 = 54.5 shows as 55; ten paused seconds leave it there, and one more after
		// resume gives 54.
		Assert.Contains("Timer 55 |", Type("Play", "loadlevel", "wait 5.5"));
		string paused = Type("gamepause", "wait 10");
		Assert.Contains("Timer 55 |", paused);
		Assert.Contains("Rsume(", paused);
		Assert.Contains("dilogbox(0,", paused);
		string resumed = Type("gamersume", "wait 1");
		Assert.Contains("Timer 54 |", resumed);
		Assert.Contains("dilogbox(15.55,", resumed);
	}

	[Fact]
	public void ReplayRestartsTheLevelAndMenuLeavesIt()
	{
		Type("Play", "loadlevel", "wait 60");
		Assert.Contains("[hunt, level 1 | Timer 59 |", Type("gamerestart", "wait 1"));
		Assert.Contains("[main menu]", Type("Menu"));
	}

	[Fact]
	public void ShotKillsOnlyALiveBoarUnderTheCrosshairAndZoomToggles()
	{
		PlayerPrefs.SetInt("gamelevel", 2);
		// Without aim there is no target, so nothing is killed; the second shoot finds chicken1
		// already hidden and counts nothing more.
		Assert.Contains("TotalKill 0]", Type("Play", "loadlevel1", "shoot"));
		string hit = Type("aim 1", "shoot");
		Assert.Contains("TotalKill 1]", hit);
		Assert.DoesNotContain("chicken1(", hit);
		Assert.Contains("TotalKill 1]", Type("shoot"));
		Assert.Contains("Zoom in", game.Type("Zoom"));
		Assert.Contains("Zoom out", game.Type("Zoom"));
	}

	[Fact]
	public void KillingAllBoarsWinsAndUnlocksTheNextLevel()
	{
		// Level 1 has one boar, so a single hit wins; the timer then still reads 60 after five
		// more seconds.
		string win = Type("Play", "loadlevel", "aim 1", "shoot", "wait 1");
		Assert.Contains("nextLevel(", win);
		Assert.Contains("dilogbox(0,", win);
		Assert.Contains("Timer 60 |", Type("wait 5"));
		Assert.Equal(2, PlayerPrefs.GetInt("gamelevel"));
		Restart();
		Assert.DoesNotContain("lock2(", Type("Play"));
	}

	[Fact]
	public void LastLevelHasNoNextLevel()
	{
		PlayerPrefs.SetInt("gamelevel", 10);
		string win = Type("Play", "loadlevel9");
		for (int i = 1; i <= 11; i++)
			win = Type("aim " + i, "shoot");
		Assert.Contains("nextleveltext(", win);
		Assert.DoesNotContain("nextLevel(", win);
	}

	[Fact]
	public void NextLevelStartsTheFollowingLevel()
	{
		// nextlevel builds level 2 at once, with its own 120 seconds and two boars.
		string next = Type("Play", "loadlevel", "aim 1", "shoot", "nextlevel");
		Assert.Contains("[hunt, level 2 | Timer 120 | Total 2 | TotalKill 0]", next);
		Assert.Contains("chicken2(", next);
		Assert.DoesNotContain("chicken3(", next);
	}
}
