using UnityEngine;
using UnityEngine.UI;

public class buriningbody : MonoBehaviour {
	public int hp = 8;
	public GameObject burned;
	public Text hpdisplay;
	public jalanAI scriptjalan;
	public Animator anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The "/8" is literal and matches the default hp of 8.
		hpdisplay.text = string.Empty + hp+"/8";
	}
	void ads1(){
		if (UnityEngine.Random.Range (0, 4) == 0) {
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
		} else {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			}
		}
	}
	void OnTriggerEnter(Collider other){
		// Every torch hit while alive, including the killing one, shows burned and destroys
		// the torch's collider.
		if (other.tag == "obor" && hp > 0) {
			hp--;
			if(hp <= 0){
				anim.SetTrigger("death");
				scriptjalan.mati();
				// After death, ads start 2 s later and repeat every 8 s while this object is
				// active.
				InvokeRepeating("ads1",2,8);
			}
			else
			scriptjalan.terluka ();
			burned.SetActive(true);
			Destroy(other);
		}
	}
}
