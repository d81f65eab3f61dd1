/*
 * Tracks thirty collectible eggs in PlayerPrefs keys isistatus0 to isistatus29 and drives the UI
 * built from them. Status 1 shows a collection entry and status 2 shows its filled version. Start
 * seeds the keys before restorecollection reads them. Clicks then raise a key to 2 and switch
 * which GameObjects are active, with pemegangindex remembering the selected entry between calls.
 */
using UnityEngine;
using System.Collections.Generic;
public class endog : MonoBehaviour {
	public List<GameObject> listendog = new List<GameObject>();
	public List<GameObject> listcollection = new List<GameObject>();
	public List<GameObject> listcollectionisi = new List<GameObject>();
	public GameObject questionmark;
	public List<GameObject> listtampil = new List<GameObject>();
	// Use this for initialization
	void Start () {
		init ();
		restorecollection ();
		ads.ads1 ();
	}
	public static int jumlahendog(){
		int jumlah = 0;
		// Counts keys above zero; right after init this returns 3, from the three entries seeded
		// with 1.
		for (int i = 0; i < 30; i++) {
			if(PlayerPrefs.GetInt ("isistatus"+i) >0){
				jumlah++;
			}
		}
		return jumlah;
	}
	public static void init(){
		// Runs only when the isistatus0 key is missing, so saved statuses are left as they are
		// afterwards.
		if (!PlayerPrefs.HasKey("isistatus0")) {
			for(int i = 0; i < 30; i++){
				PlayerPrefs.SetInt ("isistatus"+i,0);
				if(i < 3){
					PlayerPrefs.SetInt ("isistatus"+i,1);
				}
			}
			PlayerPrefs.Save();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	//-------------------------------------------buat keluar di ui-----------------------------
	public void restoreendog(){
		hidecollection ();
		for (int i = 0; i < listendog.Count; i++) {
			listendog [i].SetActive (true);
		}
	}
	//--------------------------------------------buat sembunyiin di colecction-----------
	public void hidecollection(){
		for(int i = 0; i < listcollection.Count; i++){
			listcollection[i].SetActive(false);
			// Indexed by listcollection's count, so listcollectionisi must have at least as many
			// entries.
			listcollectionisi[i].SetActive(false);
		}
	}
	//--------------------------------------------buat ngembaliin di collection----------
	public void restorecollection(){
		questionmark.SetActive (true);
		hidecollection ();
		for (int i = 0; i < listcollection.Count; i++) {
			if(PlayerPrefs.GetInt ("isistatus"+i) == 1){
				listcollection[i].SetActive(true);
			}
			if(PlayerPrefs.GetInt ("isistatus"+i) == 2){
				listcollectionisi[i].SetActive(true);
			}
		}
	}
	//--------------------------------------------ketika endog di tap-----
	private int pemegangindex;
	public void endogclicked(int index){
		pemegangindex = index;
		// Saving at once keeps status 2 after a restart, so restorecollection shows the filled
		// version from then on.
		PlayerPrefs.SetInt ("isistatus"+index,2);
		PlayerPrefs.Save();
		restoreendog ();
		questionmark.SetActive (false);
	}
	//--------------------------------------------buat ngeluarin isi di collection-----------
	public void collectionisiclicked(int index){
		pemegangindex = index;
		hidecollection ();
		listtampil [pemegangindex].SetActive (true);
		questionmark.SetActive (false);
	}
	public void removeendog(int index){
		listendog [index].SetActive (false);
		// Index 6 also shows the item chosen by the last endogclicked or collectionisiclicked.
		if (index == 6) {
			listtampil [pemegangindex].SetActive (true);
		}
	}
	public void tampilclicked(){
		listtampil [pemegangindex].SetActive (false);
		restorecollection ();
	}
}
