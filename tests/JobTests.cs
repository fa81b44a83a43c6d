/*
 * Plays the game through text commands and checks what they report. Each scenario begins with
 * Launch, which clears saved prefs, resets the static counters and flags the tests read, and boots
 * the game. Play runs commands in order and joins their output. Seen reads one named entry of what
 * the game currently shows. X takes the first coordinate of a mover's position. Because these
 * statics outlive a test, a scenario must call Launch or StartLevel before anything else.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's and the game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A test a job of the game, each through the example's scenes and the commands a player types.
public class JobTests
{
	// A new launch: the statics a new process starts with, the given saved progress, the main menu.
	static void Launch (int progress = 0)
	{
		// Clearing all prefs first stops progress saved by an earlier test from unlocking levels
		// here; with progress 0 no key is written at all.
		PlayerPrefs.DeleteAll ();
		if (progress > 0)
			PlayerPrefs.SetInt ("PlayerProgress", progress);
		// A test that ends paused leaves time frozen, so the scale is set back for the next
		// launch.
		Time.timeScale = 1;
		Missionsmanager.missionPassed = false;
		LevelButtonEvents.selectedLevel = 0;
		// The chained assignment zeroes all three hit counters.
		Hit_Max.hitcount = Hit_Volvo.hitcount = Hit_Soldier.hitcounter = 0;
		Gun.hasShot = false;
		MaxNavigation.isAlive = true;
		Program.Boot ();
	}

	static void StartLevel (int level)
	{
		Launch (level);
		// Launching with progress equal to the level unlocks that level's button. The commands
		// then go from the menu to the mission list, open the briefing, start the mission and play
		// a tenth of a second.
		Play ("click PlayButton", "click Level" + level + "Button", "click PlayButton", "wait 0.1");
	}

	static string Play (params string[] commands)
	{
		// Concat enumerates the lazy Select once, so each command runs exactly once and in order.
		// Any command's output can then be searched with Contains.
		return string.Concat (commands.Select (Program.Do));
	}

	static string Seen (string what)
	{
		string value;
		// Look is called afresh each time, so the value reflects the moment of the call; an absent
		// entry gives null.
		return Program.Look ().TryGetValue (what, out value) ? value : null;
	}

	static float X (string mover)
	{
		// For a position read as "12.5,0,3" this returns 12.5. A mover that isn't shown gives
		// null, and Split then throws.
		return float.Parse (Seen (mover + " at").Split (',') [0]);
	}

	[Fact]
	public void MainMenuNavigation ()
	{
		Launch ();
		Play ("click PlayButton");
		Assert.Equal ("MissionPanel", Seen ("panels"));
		Play ("key Escape");
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
		Play ("click SettingsButton");
		Assert.Equal ("OptionsPanel", Seen ("panels"));
		Play ("key Escape");
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
		// The exit button shows an ad before the quit panel opens.
		Assert.Contains ("ad: ", Play ("click ExitButton"));
		Assert.Equal ("QuitPanel", Seen ("panels"));
		Play ("key Escape");
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
		string more = Play ("click MoreGamesButton");
		Assert.Contains ("ad: ", more);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Sample+Developer", more);
	}

	[Fact]
	public void OptionsSetTheVolumeAndGoBack ()
	{
		Launch ();
		Play ("click SettingsButton", "slide VolumeBar 0.4");
		Assert.Equal ("0.4", Seen ("volume of Main Camera"));
		Play ("click BackButton");
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
	}

	[Fact]
	public void QuitPanel ()
	{
		Launch ();
		Play ("click ExitButton");
		// Rate Us opens the store page, and No returns to the main menu after an ad.
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=", Play ("click RateUsButton"));
		Assert.Contains ("ad: ", Play ("click NoButton"));
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
		Assert.Contains ("quit", Play ("click ExitButton", "click YesButton"));
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void PassingAMissionUnlocksTheNextAndDeleteWipesIt ()
	{
		Launch ();
		Play ("click PlayButton");
		// Locked levels are listed with a "(locked)" suffix, and clicking one leaves the mission
		// panel in place.
		Assert.Equal ("Level1Button, Level2Button (locked), Level3Button (locked), Level4Button (locked)", Seen ("controls"));
		Assert.Contains ("takes no click", Play ("click Level2Button"));
		Assert.Equal ("MissionPanel", Seen ("panels"));
		Play ("click Level1Button", "click PlayButton", "aim BaldMan", "click FireButton", "click NextLevelButton");
		Assert.Equal ("MissionPanel", Seen ("panels"));
		Assert.Equal ("Level1Button, Level2Button, Level3Button (locked), Level4Button (locked)", Seen ("controls"));
		// Passing level 1 saves progress 2, which unlocks Level2Button.
		Assert.Equal (2, PlayerPrefs.GetInt ("PlayerProgress"));
		Play ("key Delete");
		Assert.False (PlayerPrefs.HasKey ("PlayerProgress"));
	}

	[Fact]
	public void ALevelButtonOpensItsBriefingAndEscapeReturns ()
	{
		Launch (2);
		Play ("click PlayButton");
		Assert.Contains ("ad: ", Play ("click Level2Button"));
		Assert.Equal ("BriefPanel", Seen ("panels"));
		// The 25 seconds in the briefing matches Level2TheCorruptCop, where 25.1 seconds of play
		// fails the mission.
		Assert.EndsWith ("Kill him in 25 seconds.", Seen ("BriefLabel"));
		Play ("key Escape");
		Assert.Equal ("MissionPanel", Seen ("panels"));
	}

	[Fact]
	public void PlayOrTheLoadingPanelStartsTheMission ()
	{
		Launch ();
		Play ("click PlayButton", "click Level1Button");
		Play ("click PlayButton");
		Assert.Equal ("FPS", Seen ("scene"));
		Assert.Equal ("running", Seen ("time"));
		Launch ();
		// The loading button spins the image and switches scene only later: still MainMenu after 2
		// s, FPS after 5.1 s.
		Play ("click PlayButton", "click Level1Button", "click LoadingButton", "wait 2");
		Assert.StartsWith ("turned -", Seen ("LoadingImage"));
		Assert.Equal ("MainMenu", Seen ("scene"));
		Play ("wait 3.1");
		Assert.Equal ("FPS", Seen ("scene"));
	}

	[Fact]
	public void Level4SetUpStartsTheTaxiAndTheClock ()
	{
		StartLevel (4);
		// StartLevel has already played 0.1 s, and 49.9 seconds remain, shown as 0:49. Ten more
		// seconds give 0:39.
		Assert.Equal ("0:49", Seen ("TimeLabel"));
		Assert.Contains ("Soldier1, Cube", Seen ("in sight"));
		Assert.DoesNotContain ("BaldMan", Seen ("in sight"));
		float taxi = X ("taxi");
		Play ("wait 10");
		Assert.Equal ("0:39", Seen ("TimeLabel"));
		Assert.True (X ("taxi") > taxi + 10);
	}

	[Fact]
	public void HudZoomsAndPauses ()
	{
		StartLevel (1);
		Play ("click ZoomButton");
		// The first click zooms to x1 and shows the slider. Slider 0.5 gives x2 and 0.2 gives x1.
		// The next click turns zoom off and hides the slider.
		Assert.Equal ("x1", Seen ("zoom"));
		Assert.Contains ("ZoomSlider", Seen ("controls"));
		Play ("slide ZoomSlider 0.5");
		Assert.Equal ("x2", Seen ("zoom"));
		Play ("slide ZoomSlider 0.2");
		Assert.Equal ("x1", Seen ("zoom"));
		Play ("click ZoomButton");
		Assert.Equal ("off", Seen ("zoom"));
		Assert.DoesNotContain ("ZoomSlider", Seen ("controls"));
		Play ("aim Walker", "click FireButton");
		Assert.True (Gun.hasShot);
		Play ("click PauseButton");
		string clock = Seen ("TimeLabel");
		Play ("wait 3");
		Assert.Equal ("PausePanel", Seen ("panels"));
		Assert.Equal ("frozen", Seen ("time"));
		// While paused, three seconds pass without the clock label changing.
		Assert.Equal (clock, Seen ("TimeLabel"));
	}

	[Fact]
	public void PauseMenuResumesRestartsAndLeaves ()
	{
		StartLevel (1);
		Play ("wait 5", "click PauseButton", "click ResumeButton", "wait 1");
		Assert.Equal ("HUDPanel", Seen ("panels"));
		// Level 1 allows 30 s. After 0.1 + 5 + 1 = 6.1 s of play, 23.9 remain, shown as 0:23.
		Assert.Equal ("0:23", Seen ("TimeLabel"));
		Play ("click PauseButton", "click RestartButton");
		// Restart puts the full time back.
		Assert.Equal ("0:29", Seen ("TimeLabel"));
		Assert.Equal ("running", Seen ("time"));
		Play ("wait 0.1", "click PauseButton", "click MenuButton");
		Assert.Equal ("MainMenu", Seen ("scene"));
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
		Assert.Equal ("running", Seen ("time"));
	}

	[Fact]
	public void FailedAndPassedMenus ()
	{
		StartLevel (3);
		// Level 3 allows 20 s, so this wait alone fails it.
		Play ("wait 20");
		Assert.Equal ("FailedPanel", Seen ("panels"));
		Play ("click RestartButton");
		Assert.Equal ("HUDPanel", Seen ("panels"));
		Assert.Equal ("0:19", Seen ("TimeLabel"));
		Play ("aim Max", "click FireButton", "aim Criminal", "click FireButton");
		Assert.Equal ("PassedPanel", Seen ("panels"));
		Play ("click RestartButton");
		// Restarting after a pass zeroes Max's hit count, clears the shot flag and keeps time
		// running.
		Assert.Equal (0, Hit_Max.hitcount);
		Assert.False (Gun.hasShot);
		Assert.Equal ("running", Seen ("time"));
		Play ("aim Max", "click FireButton", "aim Criminal", "click FireButton", "click NextLevelButton");
		Assert.Equal ("MainMenu", Seen ("scene"));
		Assert.Equal ("MissionPanel", Seen ("panels"));
		Assert.Equal ("running", Seen ("time"));
		// After 30.1 s of level 1 the mission has failed, and the failed panel's menu button
		// returns with time running.
		Play ("click Level1Button", "click PlayButton", "wait 30", "click MenuButton");
		Assert.Equal ("MainMenu", Seen ("scene"));
		Assert.Equal ("running", Seen ("time"));
	}

	[Fact]
	public void Level1TheBaldMan ()
	{
		StartLevel (1);
		Play ("aim BaldMan", "click FireButton");
		Assert.Equal ("PassedPanel", Seen ("panels"));
		Assert.Contains ("RaggedBald(Clone)", Seen ("in sight"));
		StartLevel (1);
		Play ("aim Bystander", "click FireButton");
		Assert.Equal ("FailedPanel", Seen ("panels"));
		StartLevel (1);
		// 29.6 s into level 1 the mission still runs; at 30.2 s it has failed.
		Play ("wait 29.5");
		Assert.Equal ("HUDPanel", Seen ("panels"));
		Play ("wait 0.6");
		Assert.Equal ("FailedPanel", Seen ("panels"));
	}

	[Fact]
	public void Level2TheCorruptCop ()
	{
		StartLevel (2);
		// Five seconds into level 2, a command's output reports the rotation call.
		Assert.Contains ("Calling rotation", Play ("wait 5.1"));
		Play ("aim CorruptCop", "click FireButton");
		Assert.Equal ("PassedPanel", Seen ("panels"));
		Assert.Equal (3, PlayerPrefs.GetInt ("PlayerProgress"));
		StartLevel (2);
		Play ("aim HonestCop", "click FireButton");
		Assert.Equal ("FailedPanel", Seen ("panels"));
		Play ("click MenuButton");
		Assert.Equal ("MainMenuPanel", Seen ("panels"));
		StartLevel (2);
		Play ("wait 25.1");
		Assert.Equal ("FailedPanel", Seen ("panels"));
	}

	[Fact]
	public void Level3NeedsTwoHitsBeforeTheClockRunsOut ()
	{
		StartLevel (3);
		// Level 3 passes only after both Max and the criminal are hit, in either order. A chest
		// shot instead drops Max's health to 75, sets MaxNavigation.isAlive false and sends him
		// running, and the clock then fails the mission.
		Assert.Contains ("CautionSprite", Seen ("sprites"));
		Play ("wait 5");
		Assert.Equal ("0:14", Seen ("TimeLabel"));
		Assert.Equal ("walk", Seen ("Max plays"));
		Assert.True (X ("Max") > -5);
		Play ("aim Max", "click FireButton");
		Assert.Equal ("HUDPanel", Seen ("panels"));
		Play ("aim Criminal", "click FireButton");
		Assert.Equal ("PassedPanel", Seen ("panels"));
		Play ("click NextLevelButton", "click Level3Button", "click PlayButton", "aim Criminal", "click FireButton");
		Assert.Equal ("HUDPanel", Seen ("panels"));
		Play ("aim MaxChest", "click FireButton");
		Assert.Equal ("75", Seen ("Max health"));
		Assert.Equal ("death", Seen ("MaxChest plays"));
		Assert.Equal ("run", Seen ("Max plays"));
		Assert.False (MaxNavigation.isAlive);
		Play ("wait 20");
		Assert.Equal ("FailedPanel", Seen ("panels"));
	}

	[Fact]
	public void Level4TwoSoldiersThenTheTaxi ()
	{
		StartLevel (4);
		Play ("wait 1");
		Assert.Equal ("RelaxedWalk", Seen ("Soldier1 plays"));
		Play ("aim Soldier", "click FireButton");
		// A shot at one soldier alarms the other, who switches from a relaxed to a crouched walk.
		Assert.Equal ("CrouchWalk", Seen ("Soldier1 plays"));
		Play ("aim Soldier1", "click FireButton", "aim Cube", "click FireButton");
		Assert.Contains ("RaggedSoldier(Clone), RaggedSoldier(Clone), Blast(Clone)", Seen ("in sight"));
		Play ("wait 1.1");
		Assert.Equal ("PassedPanel", Seen ("panels"));
		// Both soldiers must be down before the cube's blast. The pass panel for the last level
		// offers no next-level button.
		Assert.Equal ("MenuButton, RestartButton", Seen ("controls"));
		StartLevel (4);
		Play ("aim Soldier", "click FireButton", "aim Cube", "click FireButton", "wait 1.1");
		Assert.Equal ("FailedPanel", Seen ("panels"));
	}

	[Fact]
	public void TheSecondSuvHitPasses ()
	{
		StartLevel (1);
		Play ("wait 12");
		Assert.True (X ("SUV") < 14);
		// Two shots at the first SUV's tank leave it out of sight and don't pass. Only the second
		// SUV's tank passes, saving progress 2.
		Play ("aim FuelTank", "click FireButton", "click FireButton", "wait 1.1");
		Assert.Equal ("HUDPanel", Seen ("panels"));
		Assert.DoesNotContain ("FuelTank,", Seen ("in sight"));
		Play ("aim FuelTank1", "click FireButton", "wait 1.1");
		Assert.Equal ("PassedPanel", Seen ("panels"));
		Assert.Equal (2, PlayerPrefs.GetInt ("PlayerProgress"));
		Play ("click NextLevelButton", "click Level1Button", "click PlayButton", "aim FuelTank", "click FireButton", "wait 1.1");
		Assert.Equal ("HUDPanel", Seen ("panels"));
	}

	[Fact]
	public void StreetLife ()
	{
		// The walker's idle and walk spans are random, now and then both none: a new launch then.
		string walker = null;
		// The loop makes up to three launches, stopping at the first where the walker is idle or
		// walking.
		for (int launch = 0; launch < 3 && walker == null; launch++) {
			StartLevel (1);
			Play ("wait 3");
			walker = Seen ("Walker plays");
		}
		Assert.Contains (walker, new[] { "idle", "walk" });
		Assert.Equal ("run", Seen ("BaldMan plays"));
		Assert.True (X ("Car") < 0);
		Play ("wait 4");
		// The car starts left of x = 0 and has passed x = -8 after four more seconds.
		Assert.True (X ("Car") > -8);
		string shot = Play ("aim Prop", "click FireButton");
		// A hit prop reports the hit and leaves a blast behind.
		Assert.Contains ("I'm hit...", shot);
		Assert.Contains ("Blast(Clone)", Seen ("in sight"));
	}
}
