/*
 * Holds a pass button down with one tracked finger, setting the pressiPhonePassButton flag on the
 * sphere's Sphere component while that finger is held.
 */
using UnityEngine;

public class Pass_Script : MonoBehaviour {
	public GameObject sphere;
	public int fingureIdOfTouch=-1;
	public Texture2D[] passbtn =new Texture2D[2];

	void Update()
	{
		for (int i = 0; i < Input.touchCount; i++) {				
			Touch touch = Input.touches[i];
			if(touch.phase == TouchPhase.Began)
			{
				// A new finger is claimed only when none is tracked, so a second touch cannot take
				// over the button.
				if(guiTexture.HitTest (touch.position) && fingureIdOfTouch < 0)
				{
					fingureIdOfTouch = touch.fingerId;
					sphere.GetComponent<Sphere>().pressiPhonePassButton = true;
					guiTexture.texture = passbtn[1];
				}
			}
			if(touch.phase == TouchPhase.Stationary && touch.fingerId==fingureIdOfTouch)
			{
				sphere.GetComponent<Sphere>().pressiPhonePassButton = true;				
			}
			// Ending or cancelling the tracked finger clears the flag, frees the slot with -1 and
			// restores the idle texture.
			if((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && touch.fingerId==fingureIdOfTouch)
			{
				fingureIdOfTouch = -1;
				sphere.GetComponent<Sphere>().pressiPhonePassButton = false;
				guiTexture.texture = passbtn[0];	
			}
		}	
	}
}
