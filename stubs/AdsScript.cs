// A plain stand-in for the ad service: it prints which ad was asked for.
using System;
using UnityEngine;

public class AdsScript : MonoBehaviour {

	public static AdsScript AdsScriptIns;

	void Awake () { AdsScriptIns = this; }
	public void _ADInterstitialShow () { Console.WriteLine ("ad: interstitial"); }
	public void _ADUnityShow () { Console.WriteLine ("ad: unity"); }
}
