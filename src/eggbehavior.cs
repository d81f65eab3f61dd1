using UnityEngine;

public class eggbehavior : MonoBehaviour {
	public int nomor = 3;
	// Use this for initialization
	void Start () {
		// Any saved status above 0 for this nomor removes the egg when the scene loads.
		if (PlayerPrefs.GetInt ("isistatus"+nomor) > 0) {
			Destroy(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
