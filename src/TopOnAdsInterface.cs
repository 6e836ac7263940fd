/*
 * A persistent MonoBehaviour that configures and starts the ad SDK and passes ad calls on to the
 * per-format scene helpers. At startup InitSeccen loads the Init scene. Start there keeps the
 * first instance across scenes, binds the plugins, initializes the SDK with the App ID and key,
 * and moves on to StartGame. When the SDK reports success, InitListener calls LoadAds, which
 * starts the banner, native, interstitial and video loads half a second apart. GetLocationListener
 * asks for GDPR consent when the user is in the EU and no consent level is known yet.
 */
using System;
using System.Collections.Generic;
using AnyThinkAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TopOnAdsInterface : MonoBehaviour
{
    public static TopOnAdsInterface instance;
    public string App_KEY = "YOUR_APP_KEY";
    public string App_APPID = "YOUR_APP_ID";
    public string App_BannerID = "YOUR_BANNER_PLACEMENT_ID";
    public string App_IntersID = "YOUR_INTERSTITIAL_PLACEMENT_ID";
    public string App_VideoID = "YOUR_VIDEO_PLACEMENT_ID";
    public string App_NativeID = "";
    public string App_Video_showingScenario = "YOUR_VIDEO_SCENARIO_ID";
    public string App_IntersID_showingScenario = "YOUR_INTERSTITIAL_SCENARIO_ID";

    // Start is called before the first frame update
    void Start()
    {
         if (instance == null)
        {
            instance = this;
            // Keeps this object alive when StartGame and later scenes load, so the static instance
            // stays valid for SDK callbacks.
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(transform.gameObject);
        }

        //bind the plugins.
        AnyThinkAds.Demo.ATManager.loadToolsPlugins();
        initSDK();
        // StartGame loads right after the init request, while initialization finishes later
        // through InitListener.
        SceneManager.LoadScene("StartGame");
       
    }
    /// <summary>
    /// Runs once when the game starts, so play always begins from the Init scene whichever scene
    /// was open.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    public static void InitSeccen()
    {
        SceneManager.LoadScene("Init");
    }
    public void initSDK()
    {
        //log
        Debug.Log("Developer Version of the runtime: " + Application.unityVersion);
        Debug.Log("Developer init sdk");
        Debug.Log(" Developer Screen size : {" + Screen.width + ", " + Screen.height + "}");

       //Business sets third-party user group name: sdk is invoked by excitation, splash, and interstitial.
       ATSDKAPI.setChannel("unity3d_test_channel");
       //Business sets third-party user sub-channel names: sdk is invoked by excitation, splash and interstitial.
       ATSDKAPI.setSubChannel("unity3d_test_Subchannel");
       //Business Third-party Custom ID: sdk will callback Standard Custom ID Map when reward success and impression success.
       Dictionary<string, string> customData = new Dictionary<string, string>();
       customData.Add("unity3d_data", "test_data");
       ATSDKAPI.initCustomMap(customData);
       Dictionary<string, string> customDataPl = new Dictionary<string, string>();
       customDataPl.Add("unity3d_data_pl", "test_data_pl");
       //setCustomDataForPlacementID
       ATSDKAPI.setCustomDataForPlacementID(customDataPl,"YOUR_PLACEMENT_ID");

       ATSDKAPI.setLogDebug(true);

       Debug.Log("Developer DataConsent: " + ATSDKAPI.getGDPRLevel());
       Debug.Log("Developer isEUTrafic: " + ATSDKAPI.isEUTraffic());

       // The answer arrives later on GetLocationListener, which may show the GDPR prompt.
       ATSDKAPI.getUserLocation (new GetLocationListener());

       // Reads the IDs from the kept static instance, and success or failure is reported to
       // InitListener.
       ATSDKAPI.initSDK(instance.App_APPID, instance.App_KEY, new InitListener());
    }
    
    public void showGDPRAuth()
    {
       Debug.Log("Developer showGDPRAuth");
        ATSDKAPI.showGDPRAuth();
       
    }

    public void LoadAds()
    {
        //Loo ads
        Invoke("loadBannerAd", 0.5f);
        // Invoke finds these methods by name string, so renaming one stops its scheduled load.
        Invoke("loadNativeAd", 1f);
        Invoke("loadIntersAd", 1.5f);
        Invoke("loadVideoAd", 2f);
    }

    public void loadBannerAd() { bannerScenes.getInstance().loadBannerAd(); }
    public void showBannerAd() {bannerScenes.getInstance().showBannerAd();}
    public void hideBannerAd() {}
    public void removeBannerAd() {bannerScenes.getInstance().removeBannerAd();}


    public void loadNativeAd() { nativeScenes.getInstance().loadNative();}
    public void showNativeAd() { nativeScenes.getInstance().showNative(); }
    public void hideNativeAd() { nativeScenes.getInstance().cleanView(); }

    //Interstitial ad
    public void loadIntersAd() { interstitialScenes.getInstance().loadInterstitialAd();}
    public void showIntersAd() { interstitialScenes.getInstance().showInterstitialAd(); }





    public void loadVideoAd() { vidoeScenes.getInstance().loadVideo(); }
    public void showVideoAd(Action mback) { vidoeScenes.getInstance().showVideo(mback); }





    //Callback This method after SDK initialization or initialization request failure.
    private class InitListener : ATSDKInitListener
    {
        public void initSuccess()
        {

            Debug.Log("Developer Develop callback SDK initSuccess");
            // Goes through the static instance because this nested listener holds no reference to
            // the component.
            TopOnAdsInterface.instance.LoadAds();
        }

        public void initFail(string msg)
        {


            // LoadAds is not called on failure, so no ads are requested from here.
            Debug.Log("Developer callback SDK initFail:" + msg);
        }
    }

    //The callback method is invoked with the user's location.
    private class GetLocationListener : ATGetUserLocationListener
    {
        public void didGetUserLocation (int location)
        {
            Debug.Log("Developer callback didGetUserLocation(): " + location);
            // Prompts only EU users whose consent level is still UNKNOWN, so a stored choice is
            // not asked for again.
            if ((location == ATSDKAPI.kATUserLocationInEU) && (ATSDKAPI.getGDPRLevel() == ATSDKAPI.UNKNOWN)) {
                ATSDKAPI.showGDPRAuth();
            }
        }
    }
}
