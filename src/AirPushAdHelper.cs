/*
 * Drives a Java-side ad helper from C# on Android. Public methods forward to private ones, which
 * call named methods on one com.airpush.unity.UnityHelper instance that is created on first use.
 * SetConfig turns its two flags into the exact strings the Java setters receive, and CallAirpush
 * calls it before requesting any ad. No call returns a value to C#.
 */
using UnityEngine;
public class AirPushAdHelper
{
    /// <summary>
    /// Cached bridge object. It stays null until the first call through GetJavaObject and is reused
    /// for every later call.
    /// </summary>
    private AndroidJavaObject javaObj;

    public void SetConfig(string appId, string apiKey, string placementId, bool sdkStatus, bool caching)
    {
        SetAppId(appId);
        SetApiKey(apiKey);
        SetPlacementId(placementId);
        // The flag becomes EnableSDK or DisableSDK, and below caching becomes Yes or No; the Java
        // side receives only these strings.
        if (sdkStatus == true)
        {
            SetSDKStatus("EnableSDK");
        }
        else
        {
            SetSDKStatus("DisableSDK");
        }

        if (caching == true)
        {
            SetCaching("Yes");
        }
        else
        {
            SetCaching("No");
        }

    }
    public void SetAppId(string appId)
    {
         setAppId(appId);
    }

    public void SetApiKey(string apiKey)
    {
        setApiKey(apiKey);
    }

    public void SetSDKStatus(string sdkStatus)
    {
        setSDKStatus(sdkStatus);
    }

    public void SetPlacementId(string pid)
    {
        setPlacementId(pid);
    }

    public void SetCaching(string caching)
    {
        setCaching(caching);
    }

    public void Start360Ad()
    {
        start360Ad();
    }
    public void Remove360Ad()
    {
        stop360Ad();
    }

    public void Inline360Ad()
    {
        inline360Ad();
    }

    public void SmartWallAd()
    {
        smartWallAd();
    }

    public void ShowCachedAd()
    {
        showCachedAd();
    }


    private AndroidJavaObject GetJavaObject()
    {
        if (javaObj == null)
        {
            // The Java helper is built with the current Unity activity as its constructor
            // argument, so the first call needs a running activity.
            AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = cls.GetStatic<AndroidJavaObject>("currentActivity");
            javaObj = new AndroidJavaObject("com.airpush.unity.UnityHelper",activity);


        }

        return javaObj;
    }

    private void setAppId(string appId)
    {
        GetJavaObject().Call("setAppId", appId);
    }

    private void setApiKey(string apiKey)
    {
        GetJavaObject().Call("setApiKey", apiKey);
    }

    private void setCaching(string caching)
    {
        GetJavaObject().Call("setCaching", caching);
    }

    private void setSDKStatus(string sdkStatus)
    {
        GetJavaObject().Call("setSDKStatus", sdkStatus);
    }

    private void setPlacementId(string pid)
    {
        GetJavaObject().Call("setPlacementId", pid);
    }

    private void start360Ad()
    {
        GetJavaObject().Call("start360Ad");
    }
    private void stop360Ad()
    {
        GetJavaObject().Call("stop360Ad");
    }

    private void inline360Ad()
    {
        // The Java method names differ from the C# ones here and below: InlineAd, airSmartWallAd
        // and airShowCachedAd. Remove360Ad likewise maps to stop360Ad.
        GetJavaObject().Call("InlineAd");
    }

    private void smartWallAd()
    {
        GetJavaObject().Call("airSmartWallAd");
    }

    private void showCachedAd()
    {
        GetJavaObject().Call("airShowCachedAd");
    }




}
