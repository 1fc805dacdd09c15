using UnityEngine;

// The match state that the scenes share.
public class InGameState_Script : MonoBehaviour {

	public static int score_local, score_visiting;
	public static float timer;
	public static bool firsthalfcomplete, secondhalfcomplete;
}
