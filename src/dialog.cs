using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class dialog : MonoBehaviour {
	public List<string> badguys = new List<string>();
	public Text scrip;
	private int counter = 0;
	// Use this for initialization
	void Start () {
		ads.ads1 ();
		texttampil();
	}
	public void texttampil(){
		// badguys must not be empty, since Range(0, 0) returns 0.
		scrip.text = badguys [UnityEngine.Random.Range (0, badguys.Count)];
		counter++;
		// Start counts as the first line, so after the ad at Start the fourth line shows another
		// ad, then every fourth after that.
		if (counter > 3) {
			ads.ads1();
			counter = 0;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
