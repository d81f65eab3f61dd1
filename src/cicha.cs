/*
 * When the player enters the trigger, shows coverjerit, plays jerit and, three seconds later,
 * loads the next level if stage1 is set or reloads this one.
 */
using UnityEngine;

public class cicha : MonoBehaviour {
	public GameObject coverjerit;
	public AudioSource jerit;
	public bool stage1;
	void OnTriggerEnter(Collider other){
		// The activeSelf check lets this fire only once, since the cover stays active.
		if (other.tag == "Player" && coverjerit.activeSelf == false) {
			coverjerit.SetActive(true);
			jerit.Play();
			Invoke("link", 3);
		}
	}
	void link(){
		if (stage1) {
			Application.LoadLevel (Application.loadedLevel+1);
		} else {
			Application.LoadLevel (Application.loadedLevel);
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
