/*
 * Drives the result-screen and in-match button scripts through Program's scene helpers, then
 * checks printed output, shown texture names, the loaded level and the shared match statics. xUnit
 * builds a new instance for each test, so the constructor resets output capture, time scale,
 * platform and level every time. PlayerPrefs and the InGameState_Script statics are never reset,
 * so each test sets the keys and values it reads.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static InGameState_Script;
using static Program;

// The scripts share static state: no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ButtonTests {

	StringWriter output = new StringWriter ();

	public ButtonTests ()
	{
		System.Console.SetOut (output);
		// Starting at timeScale 0 lets a test see a button set it back to 1; LoadLevel(-1) leaves
		// loadedLevel at -1 and the level name null.
		Time.timeScale = 0;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.LoadLevel (-1);
	}

	/// <summary>
	/// Counts occurrences across all output so far: splitting "a x a" on "a" gives three pieces, so
	/// the count is 2.
	/// </summary>
	int Count (string printed) => output.ToString ().Split (printed).Length - 1;

	[Fact]
	public void ResultScreenShowsTheScoresAndTheWinner ()
	{
		PlayerPrefs.SetInt ("is_tounament_match", 2);
		Result ("Replay", 2, 1);
		Matchstatic button = scene[0].GetComponent<Matchstatic> ();
		// The third texture, "Replay2", is expected after a 2-1 home win with is_tounament_match
		// set to 2.
		Assert.Equal (("2", "1", Matchstatic.Winer.Player, "Replay2"), (button.scorer_local.text, button.scorer_visiting.text, button.winer, Shown (scene[0])));
	}

	[Fact]
	public void ResultButtonFeedbackAndClickSound ()
	{
		PlayerPrefs.SetInt ("sound", 0);
		Result ("Mainmenu", 0, 1);
		Play ("OnMouseEnter");
		// With sound off, hovering shows texture 1 but plays no click; with sound on, entering
		// clicks once and leaving restores texture 0.
		Assert.Equal (("Mainmenu1", 0), (Shown (scene[0]), Count ("sound: click")));
		PlayerPrefs.SetInt ("sound", 1);
		Play ("OnMouseEnter", "OnMouseExit");
		Assert.Equal (("Mainmenu0", 1), (Shown (scene[0]), Count ("sound: click")));
		Play ("10,10,0,Began");
		Assert.Equal ("Mainmenu1", Shown (scene[0]));
		// 500,10 lies outside the 0–100 inset, so a finger ending there must not load any level.
		Play ("500,10,0,Ended");
		Assert.Equal (("Mainmenu0", -1), (Shown (scene[0]), Application.loadedLevel));
	}

	[Fact]
	public void MainMenuResetsTheMatchAndLoadsLevelZero ()
	{
		Result ("Mainmenu", 3, 1);
		timer = 90;
		firsthalfcomplete = secondhalfcomplete = true;
		Play ("10,10,0,Ended");
		// Ending a touch inside the button is expected to show one interstitial ad and zero the
		// scores, timer and both half flags.
		Assert.Equal ((1, 0, 0, 0f, false, false), (Count ("interstitial"), score_local, score_visiting, timer, firsthalfcomplete, secondhalfcomplete));
		Assert.Equal ((0, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void NextHalfKeepsTheScoreAndOnAndroidOnlyTheTouchActs ()
	{
		Result ("Next_half", 1, 0);
		Play ("OnMouseUp");
		Assert.Equal (("Football_Match", 1f, false, 1), (Application.loadedLevelName, Time.timeScale, scene[0].active, score_local));
		// On Android a mouse-up is expected to do nothing; only a touch ending inside the button
		// loads level 0.
		Application.platform = RuntimePlatform.Android;
		Result ("Mainmenu", 1, 0);
		Play ("OnMouseUp");
		Assert.Equal (-1, Application.loadedLevel);
		Play ("10,10,0,Ended");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Theory]
	[InlineData (2, 2, 4, "tournament", 0)]
	[InlineData (2, 2, 3, "tournament", 3)]
	[InlineData (2, 1, 4, "Football_Match", 4)]
	[InlineData (1, 2, 4, "Football_Match", 4)]
	public void ReplayGoesToTheTournamentOnlyAfterATournamentWin (int local, int tournament, int status, string level, int statusAfter)
	{
		PlayerPrefs.SetInt ("is_tounament_match", tournament);
		PlayerPrefs.SetInt ("status_tounament", status);
		PlayerPrefs.SetInt ("teamselected", status);
		Result ("Replay", local, 1);
		Play ("OnMouseUp");
		Assert.Equal ((level, 1f, 0, 0), (Application.loadedLevelName, Time.timeScale, score_local, score_visiting));
		Assert.Equal ((statusAfter, statusAfter), (PlayerPrefs.GetInt ("status_tounament"), PlayerPrefs.GetInt ("teamselected")));
	}

	[Fact]
	public void PassButtonIsHeldByTheFingerThatPressedIt ()
	{
		Match ();
		Sphere sphere = scene[0].GetComponent<Sphere> ();
		Play ("50,50,0,Began");
		Assert.Equal ((true, "pass1"), (sphere.pressiPhonePassButton, Shown (scene[1])));
		sphere.pressiPhonePassButton = false;
		// Finger 1 also lands inside the pass button, but finger 0 is still holding it, so the
		// flag and texture must stay as they are.
		Play ("50,50,0,Stationary;60,60,1,Began", "60,60,1,Ended");
		Assert.Equal ((true, "pass1"), (sphere.pressiPhonePassButton, Shown (scene[1])));
		// Once finger 0 ends, finger 1 merely resting on the button does not press it, and a began
		// then canceled touch leaves it released.
		Play ("50,50,0,Ended", "60,60,1,Stationary", "60,60,1,Began", "60,60,1,Canceled");
		Assert.Equal ((false, "pass0"), (sphere.pressiPhonePassButton, Shown (scene[1])));
	}

	[Fact]
	public void PauseStopsPlayOncePerPress ()
	{
		Time.timeScale = 1;
		Match ();
		Play ("250,50,0,Began", "250,50,1,Began");
		// Two fingers beginning on the pause button give two unity ads, stop time and show the
		// warning object, scene[3].
		Assert.Equal ((0f, true, "pause1", 2), (Time.timeScale, scene[3].active, Shown (scene[2]), Count ("ad: unity")));
		Play ("250,50,0,Ended", "250,50,1,Began", "250,50,1,Canceled", "250,50,0,Began");
		// Four more ads are expected across these four frames, six in all.
		Assert.Equal (6, Count ("ad: unity"));
	}
}
