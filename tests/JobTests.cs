using System.IO;
using UnityEngine;
using Xunit;
using static InGameState_Script;
using static Program;

// The scripts share static state: no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {

	StringWriter output = new StringWriter ();

	public JobTests ()
	{
		System.Console.SetOut (output);
		Time.timeScale = 0;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.LoadLevel (-1);
	}

	[Fact]
	public void ResultScreenShowsTheScoresAndTheWinner ()
	{
		PlayerPrefs.SetInt ("is_tounament_match", 2);
		Result ("Replay", 2, 1);
		Matchstatic button = scene[0].GetComponent<Matchstatic> ();
		Assert.Equal (("2", "1", Matchstatic.Winer.Player, "Replay2"), (button.scorer_local.text, button.scorer_visiting.text, button.winer, Shown (scene[0])));
	}

	[Fact]
	public void PassButtonIsHeldByTheFingerThatPressedIt ()
	{
		Match ();
		Sphere sphere = scene[0].GetComponent<Sphere> ();
		Play ("50,50,0,Began");
		Assert.Equal ((true, "pass1"), (sphere.pressiPhonePassButton, Shown (scene[1])));
		sphere.pressiPhonePassButton = false;
		Play ("50,50,0,Stationary;60,60,1,Began", "60,60,1,Ended");
		Assert.Equal ((true, "pass1"), (sphere.pressiPhonePassButton, Shown (scene[1])));
		Play ("50,50,0,Ended");
		Assert.Equal ((false, "pass0"), (sphere.pressiPhonePassButton, Shown (scene[1])));
	}
}
