/*
 * Runs a timed pickup level. Entering and leaving a trigger remembers or forgets the nearby phone
 * or egg and toggles the pickup button, grabphone consumes it, and Update writes the count and
 * seconds left into UI text. Touching the exit loads the next scene only with enough phones and
 * time above zero. Found eggs are saved to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;
  public class triggersmartphonebehavior : MonoBehaviour {
  /// <summary>
  /// This is static, so all instances share it, and Start resets it on each level load.
  /// </summary>
  public static int phonegrabbed=0;
  public GameObject buttonphone;
  GameObject phoneinDuty;
  GameObject egg;
  public Text objfound;
  public Text timeleft;
  public int needamount=8;
  public Text terrorsurprise;
  public int time=400;
  void Start () {
    phonegrabbed = 0;
    // Ticks once per second after one second and stops at 0.
    InvokeRepeating ("timereduce", 1f, 1f);
  	ads.ads1();
    terrorsurprise.text=string.Empty;
  }
  void timereduce() {
    if (time > 0) {
      time--;
    }
  }
  void  ads2() {
    Debug.Log ("ads");
    if (UnityEngine.Random.Range (0, 4) == 0) {
      StartApp.StartAppWrapper.showAd();
      StartApp.StartAppWrapper.loadAd();
    } else if (Advertisement.IsReady()) {
      Advertisement.Show();
    } else {
      StartApp.StartAppWrapper.showAd();
      StartApp.StartAppWrapper.loadAd();
    }
  }
  void nullifytextsurprise() {
    terrorsurprise.text = string.Empty;
  }
  public void grabphone() {
    if (phoneinDuty != null) {
      phonegrabbed++;
      // Shows an ad on the 3rd, 6th and 9th phone.
      if (phonegrabbed >= 3 && phonegrabbed%3==0) {
        ads.ads1();
		  }
			phoneinDuty.SetActive (false);
			phoneinDuty = null;
			buttonphone.SetActive (false);
		}
		if (egg != null){
      // The key joins "isistatus" with the egg's nomor, marking that egg as found.
      PlayerPrefs.SetInt ("isistatus" +egg.GetComponent<eggbehavior>().nomor, 1);
			PlayerPrefs.Save ();
			int jumlah = endog.jumlahendog ();
     
      // With a total of 8, this shows an ad, and the text reads "Surprise Egg :8/30" for four
      // seconds.
      if (jumlah >= 4 && jumlah % 4 == 0) {
        ads.ads1();
			}
			terrorsurprise.text = "Surprise Egg :" +jumlah+"/30";
      Invoke("nullifytextsurprise", 4);
			egg.SetActive (false);
			egg = null;
			buttonphone.SetActive (false);
		}
	}
	void Update () {
		objfound.text = string.Empty + phonegrabbed + "/" + needamount;
		timeleft.text=string.Empty+time+" seconds";
	}
	void OnTriggerEnter(Collider other) {
		if (other.tag == "smartphone") {
			buttonphone.SetActive (true);
			phoneinDuty = other.gameObject;
		}
		if (other.tag == "egg") {
			buttonphone.SetActive (true);
			egg = other.gameObject;
		}
		if (other.tag=="exit" && phonegrabbed>=needamount && time>0) {
     
			Application.LoadLevel (Application.loadedLevel + 1);
		} 
    else {
    }
	}
	/// <summary>
	/// Clearing the target stops grabphone from taking an item that is out of reach.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if (other.tag == "smartphone") {
			buttonphone.SetActive (false);
			phoneinDuty = null;
		}
		if (other.tag == "egg") {
			buttonphone.SetActive (false);
			egg=null;
		}
	}
}
