/*
 * Runs an end-of-half or end-of-match button: Start shows the stored scores, decides the winner
 * and picks idle and pressed textures. Update (touch) and the mouse callbacks swap those textures
 * and call action_up on release. action_up resets the static match values in InGameState_Script
 * where needed, loads the next scene and sets Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Matchstatic : MonoBehaviour {

	public GUITexture level_guitexture;
	public AudioClip click_BtnssSound;
	public  Texture2D[] level_tex2d =new Texture2D[2];
	public GameObject window;
	public GUIText scorer_local;
	public GUIText scorer_visiting;
	
	public enum Winer{Player,Opponents,matchdraw };
	public Winer winer=Winer.Opponents;
	public enum Btnss{Mainmenu,Replay,Next_half};
	public Btnss BtnssType;
	
	int normal ;
	int selector ;	
	public static int offset = 0;
	
	private Touch touch;
	// Use this for initialization
	void Start () {
		// Concatenating with string.Empty turns the static integer scores left by the match into
		// display text.
		scorer_local.text=string.Empty+InGameState_Script.score_local;
		scorer_visiting.text=string.Empty+InGameState_Script.score_visiting;
		// This texture is replaced at the end of Start by the one chosen through normal.
		level_guitexture.texture = level_tex2d[PlayerPrefs.GetInt("is_tounament_match")];

		// A tie is not greater, so a draw counts as Opponents.
		if( InGameState_Script.score_local> InGameState_Script.score_visiting)
		{
			winer=Winer.Player;
		}
		else
		{
			winer=Winer.Opponents;	
		}
		// normal and selector index level_tex2d for the idle and pressed looks, 0 and 1 by
		// default.
		normal = 0;
		selector = 1;
		
		// For a won Replay button both shift by the stored is_tounament_match value, e.g. 1 gives
		// normal 1 and selector 2.
		if(winer== Winer.Player && BtnssType==Btnss.Replay)
		{
			normal = PlayerPrefs.GetInt("is_tounament_match");
			selector = 1 + PlayerPrefs.GetInt("is_tounament_match");
		}
		level_guitexture.texture = level_tex2d[normal];
		
	}
	
	void Update()
	{
		if(Input.touchCount > 0 )
		{
			foreach(Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					// A touch starting inside the button shows the pressed texture; one ending
					// inside runs action_up, and any ending touch restores the idle texture.
					if (level_guitexture.HitTest (touch.position))
					{
						level_guitexture.texture = level_tex2d[selector];
					}	
				}
				if(touch.phase == TouchPhase.Ended)
				{
					if (level_guitexture.HitTest (touch.position))
					{
						action_up();
					}
					level_guitexture.texture = level_tex2d[normal];	
				}
			}
		}
	}
	
	
	void btn_sound()
	{
		if (PlayerPrefs.GetInt ("sound") == 1) {
			audio.PlayOneShot(click_BtnssSound);
		}
	}
	
	void OnMouseEnter()
	{
		btn_sound ();
		level_guitexture.texture = level_tex2d [selector];
	}
	
	void OnMouseExit()
	{
		level_guitexture.texture =level_tex2d [normal];
	}
	
	void OnMouseUp()
	{
		// Mouse release acts only off Android and iPhone, so on those devices action_up is fired
		// by the touch path in Update.
		if (!IsMobile())
		{
			action_up();
		}
	}
	
	void action_up()
	{
		switch(BtnssType)
		{
		case Btnss.Mainmenu:
			// Main menu clears every static match value so the next match starts from zero.
			AdsScript.AdsScriptIns._ADInterstitialShow();
			InGameState_Script.score_local = 0;
			InGameState_Script.score_visiting = 0;
			InGameState_Script.timer = 0;
			InGameState_Script.firsthalfcomplete = false;
			InGameState_Script.secondhalfcomplete = false;
			Application.LoadLevel(0);
			Time.timeScale = 1;
			break;
			
		case Btnss.Next_half:
			Time.timeScale = 1;
			// Next half keeps the scores and half flags and reloads the match scene.
			window.active = false;
			Application.LoadLevel("Football_Match");
			break;
			
		case Btnss.Replay:
			int stat=PlayerPrefs.GetInt("status_tounament");
			InGameState_Script.score_local = 0;
			InGameState_Script.score_visiting = 0;
			InGameState_Script.timer = 0;
			InGameState_Script.firsthalfcomplete = false;
			InGameState_Script.secondhalfcomplete = false;
			
			// Only a player win with is_tounament_match equal to 2 goes to the tournament scene; a
			// status_tounament above 3 first resets tournament progress and team choice to 0.
			if(winer == Winer.Player)
			{
				if(PlayerPrefs.GetInt("is_tounament_match")==2)
				{
					
					if(stat<=3)
					{
						Application.LoadLevel("tournament");
						Time.timeScale = 1;
					}
					else
					{
						PlayerPrefs.SetInt("status_tounament" ,0);
						PlayerPrefs.SetInt("teamselected" ,0);
						Application.LoadLevel("tournament");
						Time.timeScale = 1;
					}
				}
				else
				{
					Application.LoadLevel("Football_Match");
					Time.timeScale = 1;
				}
			}
			else
			{
				Application.LoadLevel("Football_Match");
				Time.timeScale = 1;
			}
			break;
			
		}
	}
	
	private bool IsMobile() { return Application.platform == RuntimePlatform.Android || Application.platform==RuntimePlatform.IPhonePlayer; }
}
