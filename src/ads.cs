/*
 * Initializes Unity Ads and StartApp when the scene starts, and offers the static ads1 that other
 * scripts call to show one interstitial.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ads : MonoBehaviour {
	
	private void OnGUI(){
		StartApp.StartAppWrapper.showSplash();
	}
	public static bool airpushads = false;
	// Use this for initialization
	void Start () {
		airpushads = false;
		if (!Advertisement.isInitialized)
		{
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}
	
	public static void ads1(){
		Debug.Log ("ads");
		// Int Range excludes 4, so StartApp is chosen one time in four; otherwise Unity Ads shows
		// if ready, with StartApp as fallback.
		if (UnityEngine.Random.Range (0, 4) == 0) {
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
		} else {
			if (Advertisement.IsReady ()) {
						Advertisement.Show ();
			} else {
						StartApp.StartAppWrapper.showAd ();
						StartApp.StartAppWrapper.loadAd ();
			}
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
