/*
 * Pause button: a touch on it freezes time, shows the warning object, switches to the pressed
 * texture and asks for an ad.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	public GameObject warning;
	public GameObject ourAds;
	public Texture2D[] passbtn =new Texture2D[2];
	public int fingureIdOfTouch=-1;
	
	void Start ()
	{
		ourAds = GameObject.FindGameObjectWithTag("AdsController");
	}

	void Update () 
	{
	
	for (int i = 0; i < Input.touchCount; i++) 
	{				
			Touch touch = Input.touches[i];
			if(touch.phase == TouchPhase.Began)
			{
				// Only the first finger to start on the button triggers the pause; -1 marks no
				// tracked finger.
				if(guiTexture.HitTest (touch.position)&& fingureIdOfTouch<0)
				{
					fingureIdOfTouch = touch.fingerId;
					Time.timeScale=0;
					warning.SetActive (true);
					guiTexture.texture = passbtn[1];
					// The ad request goes both by message to the object tagged AdsController and
					// directly through the AdsScript instance.
					ourAds.SendMessage("_ADUnityShow",SendMessageOptions.DontRequireReceiver);
					AdsScript.AdsScriptIns._ADUnityShow();
				}
			}
			if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) &&fingureIdOfTouch==touch.fingerId)
			{
				fingureIdOfTouch=-1;
			}
		}	
	}	
}
