using UnityEngine;

public class Sphere : MonoBehaviour {

	// Set while the on-screen pass button is held.
	public bool pressiPhonePassButton;
}
