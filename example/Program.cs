// The start: it plays the part of the Unity engine, which can't run here: builds a scene and plays its frames.
using System;
using System.Drawing;
using System.Linq;
using System.Numerics;
using UnityEngine;
using static InGameState_Script;

public class Program {

	public static GameObject[] scene;

	static void Main (string[] args)
	{
		// When args[0] is "result", args 1–3 are the window type and the two scores; otherwise
		// only args[0] is skipped. Either way args[0] must exist.
		int skip = args[0] == "result" ? 4 : 1;
		// Words holding "=" are settings, such as "platform=Android" or "sound=1". They are
		// applied before the scene's Awake and Start run, so the scripts see them from the start.
		foreach (string[] setting in args.Skip (skip).Where (w => w.Contains ('=')).Select (w => w.Split ('=')))
			if (setting[0] == "platform")
				Application.platform = Enum.Parse<RuntimePlatform> (setting[1]);
			else
				PlayerPrefs.SetInt (setting[0], int.Parse (setting[1]));
		if (skip == 4)
			Result (args[1], int.Parse (args[2]), int.Parse (args[3]));
		else
			Match ();
		Show ();
		// Every remaining word is one frame.
		Play (args.Skip (skip).Where (w => !w.Contains ('=')).ToArray ());
		Console.WriteLine ($"match state: {score_local}-{score_visiting}, timer {timer}, halves {firsthalfcomplete} {secondhalfcomplete}, status_tounament {PlayerPrefs.GetInt ("status_tounament")}, teamselected {PlayerPrefs.GetInt ("teamselected")}");
	}

	public static void Result (string type, int local, int visiting)
	{
		score_local = local;
		score_visiting = visiting;
		// The type word names the window and is also parsed as the Btnss value, so it must match
		// an enum member. The textures then read "Replay0" to "Replay3".
		GameObject window = new GameObject (type);
		Matchstatic button = window.AddComponent<Matchstatic> ();
		button.BtnssType = Enum.Parse<Matchstatic.Btnss> (type);
		// The inset spans x 0–100 and y 0–50, so a touch at 10,10 hits the button and one at
		// 500,10 misses it.
		button.level_tex2d = Button (window, 0, 50, 4);
		button.level_guitexture = window.GetComponent<GUITexture> ();
		button.click_BtnssSound = new AudioClip { name = "click" };
		window.AddComponent<AudioSource> ();
		button.scorer_local = window.AddComponent<GUIText> ();
		button.scorer_visiting = window.AddComponent<GUIText> ();
		button.window = window;
		Start (window);
		Console.WriteLine ($"score {button.scorer_local.text}-{button.scorer_visiting.text}, winer {button.winer}");
	}

	public static void Match ()
	{
		GameObject sphere = new GameObject ("sphere"), pass = new GameObject ("pass"), pause = new GameObject ("pause");
		sphere.AddComponent<Sphere> ();
		Pass_Script passScript = pass.AddComponent<Pass_Script> ();
		passScript.sphere = sphere;
		// The pass button covers x 0–100 and the pause button x 200–300, both 100 high: 50,50 hits
		// pass and 250,50 hits pause.
		passScript.passbtn = Button (pass, 0, 100, 2);
		PauseScript pauseScript = pause.AddComponent<PauseScript> ();
		pauseScript.passbtn = Button (pause, 200, 100, 2);
		pauseScript.warning = new GameObject ("warning");
		pauseScript.warning.SetActive (false);
		// Scene order is sphere, pass, pause, warning, then the ads object; tests index scene by
		// this order.
		Start (sphere, pass, pause, pauseScript.warning);
	}

	public static void Play (params string[] frames)
	{
		foreach (string frame in frames)
		{
			// A frame without commas is a message name sent only to scene[0], even when it is
			// hidden. A frame with commas holds touches split by ";", each "x,y,fingerId,phase",
			// e.g. "50,50,0,Began;60,60,1,Began".
			if (!frame.Contains (','))
				scene[0].SendMessage (frame);
			else
			{
				Input.touches = frame.Split (';').Select (t => t.Split (',')).Select (t => new Touch {
					position = new Vector2 (float.Parse (t[0]), float.Parse (t[1])), fingerId = int.Parse (t[2]), phase = Enum.Parse<TouchPhase> (t[3]) }).ToArray ();
				// Only active objects get Update. Input.touches keeps the last touch frame's value
				// through later message frames.
				foreach (GameObject o in scene.Where (o => o.active))
					o.SendMessage ("Update");
			}
			Show ();
		}
	}

	static void Start (params GameObject[] objects)
	{
		GameObject ads = new GameObject ("AdsController");
		ads.tag = "AdsController";
		ads.AddComponent<AdsScript> ();
		// The ads object is appended last, and Show leaves it out with SkipLast(1). Each call
		// replaces scene, so objects from an earlier call stop getting messages.
		scene = objects.Append (ads).ToArray ();
		foreach (string message in new[] { "Awake", "Start" })
			foreach (GameObject o in scene)
				o.SendMessage (message);
	}

	// Missing art: blank textures named after the button and their index.
	static Texture2D[] Button (GameObject owner, float x, float height, int count)
	{
		Texture2D[] textures = Enumerable.Range (0, count).Select (i => new Texture2D { name = owner.name + i }).ToArray ();
		owner.AddComponent<GUITexture> ().pixelInset = new RectangleF (x, 0, 100, height);
		owner.GetComponent<GUITexture> ().texture = textures[0];
		return textures;
	}

	static void Show ()
	{
		foreach (GameObject o in scene.SkipLast (1))
			Console.Write ($"{o.name} {Shown (o)}{o.GetComponent<Sphere> ()?.pressiPhonePassButton} {(o.active ? "shown" : "hidden")}, ");
		// The ?? binds looser than +, so this prints the level name when one is set and the level
		// number otherwise.
		Console.WriteLine ($"timeScale {Time.timeScale}, level {Application.loadedLevelName ?? "" + Application.loadedLevel}");
	}

	public static string Shown (GameObject o) => o.GetComponent<GUITexture> ()?.texture.name;
}
