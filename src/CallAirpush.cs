/*
 * Configures and shows AirPush ads for the scene. Start schedules callairpush a tenth of a second
 * later; callairpush passes the inspector fields to an AirPushAdHelper, then requests a smart wall
 * and an inline 360 ad. The public on* methods each log the string they receive.
 */
using System;
using UnityEngine;


public class CallAirpush : MonoBehaviour
{

	public bool m_SDKStatus = true;   
	public bool m_Caching = true;         

   
       public string m_AppId ;				
	public string m_ApiKey;              
	public string m_PlacementId;           

    private IntPtr JavaClass;
	
	private int BtnMyAppWall;
private int BtnMyIcon;
	private int BtnBannerAd;
	private int BtnBanner360;

private IntPtr obj_Activity;

    

	private AirPushAdHelper  m_AirScript = new AirPushAdHelper();




    void callairpush()
    {
		m_AirScript.SetConfig(m_AppId, m_ApiKey, m_PlacementId, m_SDKStatus, m_Caching);
		m_AirScript.SmartWallAd ();
      m_AirScript.Inline360Ad();
    }


    // Use this for initialization
    void Start()
    {
		// Invoke finds the method by its string name, so renaming callairpush without updating
		// this string stops the ads without a compile error.
		Invoke ("callairpush",0.1f);
		
    }






    // Update is called once per frame
	void Update()
    {

    }








	public void onError(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}

	public void onAdLoading(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}

	public void onAdLoaded(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}

	public void onAdExpanded(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}

	public void onAdClicked(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}

	public void onAdClosed(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}

	public void onAdCached(string s)
	{
		Debug.Log("Publisher Call back called:" + s);
	}


  



	void OnGUI()
    {
	

    } 




	public void callad()
	{



	}
}
