/*
 * Runs a slideshow of random backgrounds, characters, lines and names. Each displayimage call
 * shows the current picks, counts down two timers that choose new picks for the next call, and
 * shows an interstitial on every third call. Start initializes both ad services and shows the
 * first frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
public class gamescript : MonoBehaviour {

	public Text chat;
	public Text name;
	private int pointerbg = 0;
	private int changebgtimer = 5;
	private int changemantimer = 3;
	/// <summary>
	/// Starts at 1, so manlist needs at least two entries for the first call.
	/// </summary>
	private int pointerman = 1;
	public List<GameObject> bglist = new List<GameObject>();
	public List<GameObject> manlist = new List<GameObject>();
	public List<string> charlist = new List<string>();
	public List<string> namelist = new List<string>();
	public GameObject cover;
	private int adsappear = 3;
	private void OnGUI(){
		StartApp.StartAppWrapper.showSplash();
	}
	// Use this for initialization
	void Start () {
		if (!UnityEngine.Advertisements.Advertisement.isInitialized)
		{
			UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		}
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		displayimage ();
	}
	void ads(){
		adsappear--;
		// adsappear counts 2, 1, 0, so the ad check runs on every third displayimage call, then
		// resets to 3.
		if(adsappear <= 0){
			Debug.Log ("ads");
			adsappear = 3;
			// One time in four StartApp shows; otherwise Unity Ads shows only if ready, with no
			// fallback.
			if (UnityEngine.Random.Range (0, 4) == 0) {
				StartApp.StartAppWrapper.showAd ();
				StartApp.StartAppWrapper.loadAd ();
			} else {
				if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();
				}
			}
		}
	}
	public void displayimage(){
		for (int i = 0; i < bglist.Count; i++) {
			bglist[i].SetActive(false);
		}
		bglist [pointerbg].SetActive (true);
		for (int i = 0; i < manlist.Count; i++) {
			manlist[i].SetActive(false);
		}
		manlist [pointerman].SetActive (true);
		changebgtimer--;
		changemantimer--;
		// A new pick only appears on the next call. changebgtimer starts at 5, so the fifth call
		// picks and the sixth shows it; the next change then comes after 3 to 7 calls.
		if (changebgtimer <= 0) {
			pointerbg = UnityEngine.Random.Range (0, bglist.Count);
			changebgtimer = UnityEngine.Random.Range (3, 8);
		}
		if (changemantimer <= 0) {
			pointerman = UnityEngine.Random.Range (0, manlist.Count);
			changemantimer = UnityEngine.Random.Range (2, 5);
		}
		chat.text = charlist [UnityEngine.Random.Range (0, charlist.Count)];
		name.text = namelist [UnityEngine.Random.Range (0, namelist.Count)];
		ads ();
	}
	public void coverclose(){
		cover.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
